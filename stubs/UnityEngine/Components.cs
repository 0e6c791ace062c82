// Stand-in for the Unity engine, which cannot run here: sound, animation, bodies, colliders and
// navigation as plain records and straight-line moves; nothing is heard, drawn or simulated.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class AudioClip : Object
	{
		public float length;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;
		public float minDistance = 1;
		// What the source played, in order.
		public readonly List<AudioClip> played = new List<AudioClip>();

		public void Play ()
		{
			played.Add(clip);
		}

		public void PlayOneShot (AudioClip clip, float volumeScale)
		{
			played.Add(clip);
		}
	}

	public class AnimationClip : Object
	{
	}

	public enum WrapMode { Once = 1, Loop = 2 }

	public class AnimationState
	{
		public WrapMode wrapMode;
		public int layer;
		internal bool playing;
	}

	public class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		// Made on first use.
		public AnimationState this [string name]
		{
			get
			{
				AnimationState state;
				if (!states.TryGetValue(name, out state))
					states[name] = state = new AnimationState();
				return state;
			}
		}

		// Stops the other states of the same layer.
		public void Play (string animation)
		{
			AnimationState state = this[animation];
			foreach (AnimationState other in states.Values.Where(s => s.layer == state.layer))
				other.playing = false;
			state.playing = true;
		}

		public void Stop ()
		{
			foreach (AnimationState state in states.Values)
				state.playing = false;
		}

		public void Stop (string name)
		{
			this[name].playing = false;
		}

		public bool IsPlaying (string name)
		{
			return states.ContainsKey(name) && states[name].playing;
		}
	}

	[Flags]
	public enum RigidbodyConstraints { None = 0, FreezePositionY = 4, FreezeRotation = 112, FreezeAll = 126 }

	public class Rigidbody : Component
	{
		public RigidbodyConstraints constraints;
		public bool freezeRotation;
		// The sum of the forces added; no physics moves the body.
		public Vector3 force;

		public Vector3 position
		{
			get { return transform.position; }
			set { transform.position = value; }
		}

		public void MovePosition (Vector3 position)
		{
			transform.position = position;
		}

		public void AddForce (Vector3 force)
		{
			this.force = this.force + force;
		}
	}

	public class Collider : Component
	{
	}

	// Upright about its object's position.
	public class CapsuleCollider : Collider
	{
		public float radius = 0.5f;
		public float height = 2;

		internal Vector3 Closest (Vector3 p)
		{
			Vector3 c = transform.position;
			float half = Math.Max(0, height / 2 - radius);
			return new Vector3(c.x, Mathf.Clamp(p.y, c.y - half, c.y + half), c.z);
		}

		// How far along the ray (direction of length 1) it enters the capsule; infinity if it misses.
		internal float Enter (Vector3 o, Vector3 d)
		{
			Vector3 c = transform.position;
			float half = Math.Max(0, height / 2 - radius), best = float.PositiveInfinity;
			float a = d.x * d.x + d.z * d.z, b = (o.x - c.x) * d.x + (o.z - c.z) * d.z;
			float disc = b * b - a * ((o.x - c.x) * (o.x - c.x) + (o.z - c.z) * (o.z - c.z) - radius * radius);
			if (a > 0 && disc >= 0)
			{
				float t = (-b - (float)Math.Sqrt(disc)) / a;
				if (t >= 0 && Math.Abs(o.y + t * d.y - c.y) <= half)
					best = t;
			}
			foreach (float end in new[] { half, -half })
			{
				Vector3 oc = o - (c + Vector3.up * end);
				float along = oc.x * d.x + oc.y * d.y + oc.z * d.z;
				float s = along * along - (oc.x * oc.x + oc.y * oc.y + oc.z * oc.z - radius * radius);
				float t = s >= 0 ? -along - (float)Math.Sqrt(s) : -1;
				if (t >= 0)
					best = Math.Min(best, t);
			}
			return best;
		}
	}

	public class Collision
	{
		public GameObject gameObject;
	}

	public struct RaycastHit
	{
		public Collider collider;
		public Vector3 point;
		public Vector3 normal;
	}

	public static class Physics
	{
		// The nearest active collider the ray passes through; one the ray starts inside is left out.
		public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit();
			Vector3 d = direction.normalized;
			float nearest = float.PositiveInfinity;
			foreach (CapsuleCollider c in Engine.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<CapsuleCollider>()))
			{
				float t = c.Enter(origin, d);
				if (Vector3.Distance(origin, c.Closest(origin)) > c.radius && t < nearest)
				{
					nearest = t;
					hitInfo.collider = c;
					hitInfo.point = origin + d * t;
					hitInfo.normal = (hitInfo.point - c.Closest(hitInfo.point)).normalized;
				}
			}
			return hitInfo.collider != null;
		}
	}

	// No navigation mesh here: the agent drives straight at its destination while not stopped.
	public class NavMeshAgent : Behaviour
	{
		public Vector3 destination;
		public float speed = 3.5f;
		bool stopped;

		public void Stop (bool stopUpdates)
		{
			stopped = true;
		}

		public void Resume ()
		{
			stopped = false;
		}

		void Update ()
		{
			Vector3 way = destination - transform.position;
			if (!stopped)
				transform.position = way.magnitude <= speed * Time.deltaTime ? destination : transform.position + way.normalized * speed * Time.deltaTime;
		}
	}
}
