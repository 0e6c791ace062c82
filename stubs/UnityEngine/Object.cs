// Stand-in for the Unity engine, which cannot run here: objects, components and their scene.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		// False for null and once destroyed, so `if (target)` works as in the engine.
		public static implicit operator bool (Object o)
		{
			return !ReferenceEquals(o, null) && !o.destroyed;
		}

		// Clones a GameObject with its components, or a component's GameObject; returns the clone's
		// matching part.
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			Component part = original as Component;
			GameObject source = part != null ? part.gameObject : (GameObject)original;
			GameObject clone = new GameObject(source.name + "(Clone)");
			clone.tag = source.tag;
			clone.active = source.active;
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			foreach (Component c in source.components.Skip(1).ToArray())
				clone.Attach(c.Clone());
			return part != null ? (Object)clone.GetComponent(part.GetType()) : clone;
		}

		public static void Destroy (Object obj)
		{
			Destroy(obj, 0);
		}

		// Takes effect at the end of the frame in which the delay has passed.
		public static void Destroy (Object obj, float t)
		{
			Engine.destroys.Add(new KeyValuePair<Object, double>(obj, Engine.now + t));
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		internal List<Component> components = new List<Component>();
		internal bool active = true;

		public GameObject (string name)
		{
			this.name = name;
			Attach(new Transform());
			Engine.objects.Add(this);
		}

		public Transform transform { get { return (Transform)components[0]; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy
		{
			get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive (bool value)
		{
			active = value;
			foreach (Behaviour b in GetComponentsInChildren(typeof(Behaviour)))
				Engine.Awake(b);
		}

		internal void Attach (Component c)
		{
			components.Add(c);
			c.gameObject = this;
			if (c is Behaviour && activeInHierarchy)
				Engine.Awake((Behaviour)c);
		}

		public T AddComponent<T> () where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent (Type type)
		{
			Component c = (Component)Activator.CreateInstance(type);
			Attach(c);
			return c;
		}

		public T GetComponent<T> () where T : Component
		{
			return (T)GetComponent(typeof(T));
		}

		internal Component GetComponent (Type type)
		{
			return components.FirstOrDefault(type.IsInstanceOfType);
		}

		// Components of the type on this object and its descendants that are active in the hierarchy.
		public Component[] GetComponentsInChildren (Type type)
		{
			if (!activeInHierarchy)
				return new Component[0];
			return components.Where(type.IsInstanceOfType)
				.Concat(transform.children.SelectMany(t => t.gameObject.GetComponentsInChildren(type))).ToArray();
		}

		public static GameObject Find (string name)
		{
			return Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
		}

		// Calls the method by name, whatever its access, on each script of the object.
		public void SendMessage (string methodName, object value)
		{
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToArray())
				Engine.Send(b, methodName, value);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }

		public T GetComponent<T> () where T : Component
		{
			return gameObject.GetComponent<T>();
		}

		internal Component Clone ()
		{
			Component c = (Component)MemberwiseClone();
			Behaviour b = c as Behaviour;
			if (b != null)
				b.awoken = b.started = false;
			return c;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
		internal bool awoken, started;
	}

	public class MonoBehaviour : Behaviour
	{
		public void Invoke (string methodName, float time)
		{
			Engine.invokes.Add(new Engine.Pending(this, methodName, Engine.now + time));
		}

		public void CancelInvoke (string methodName)
		{
			Engine.invokes.RemoveAll(p => p.owner == this && p.method == methodName);
		}

		// Runs the routine up to its first yield now, and on from there in later frames.
		public void StartCoroutine (IEnumerator routine)
		{
			Engine.Pending r = new Engine.Pending(this, routine);
			Engine.routines.Add(r);
			Engine.Advance(r);
		}

		public static void print (object message)
		{
			Console.WriteLine(message);
		}
	}

	// Children do not follow a moving parent here: each transform keeps its own world position.
	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		internal List<Transform> children = new List<Transform>();
		Transform parentTransform;

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				if (parentTransform != null)
					parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null)
					value.children.Add(this);
			}
		}

		public Vector3 localPosition
		{
			get { return parent != null ? position - parent.position : position; }
			set { position = parent != null ? parent.position + value : value; }
		}

		public Vector3 eulerAngles
		{
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler(value.x, value.y, value.z); }
		}

		public Vector3 forward { get { return rotation * Vector3.forward; } }

		public void Rotate (float x, float y, float z)
		{
			rotation = rotation * Quaternion.Euler(x, y, z);
		}

		public void Translate (Vector3 translation)
		{
			position = position + rotation * translation;
		}

		public Vector3 TransformDirection (float x, float y, float z)
		{
			return rotation * new Vector3(x, y, z);
		}

		public void LookAt (Transform target)
		{
			rotation = Quaternion.LookRotation(target.position - position);
		}
	}
}
