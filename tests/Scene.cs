using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test plays the engine's part from a new engine, with the scripts' statics as a new game has them.
public abstract class Scene
{
	protected Scene ()
	{
		Engine.Reset();
		AdController.requests = 0;
		AdController.sectionId = null;
		PlayerProperties.playerHealth = 100;
		PlayerFire.isPause = false;
		enemiesoff.check = true;
		enemiesoff.enemydied = false;
		HeliAI1.heliArrival = HeliAI1.heliEnemiesJumpOut = HeliAIReturn.heliDepart = false;
		MIniTanksBulletCollision.isDrawBloodTexture = false;
		levelselection.joybg4 = levelselection.joybg5 = false;
	}

	// The script on its own object with a sound source; each object, transform, texture, clip and
	// skin field wired to a new one named after the field.
	protected static Component Wired (System.Type type)
	{
		GameObject o = new GameObject(type.Name);
		o.AddComponent<AudioSource>();
		Component c = o.AddComponent(type);
		foreach (FieldInfo f in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
			if (f.FieldType == typeof(GameObject))
				f.SetValue(c, new GameObject(f.Name));
			else if (f.FieldType == typeof(Transform))
				f.SetValue(c, new GameObject(f.Name).transform);
			else if (f.FieldType == typeof(Texture))
				f.SetValue(c, new Texture { name = f.Name });
			else if (f.FieldType == typeof(AudioClip))
				f.SetValue(c, new AudioClip { name = f.Name });
			else if (f.FieldType == typeof(AnimationClip))
				f.SetValue(c, new AnimationClip { name = f.Name });
			else if (f.FieldType == typeof(GUISkin))
				f.SetValue(c, new GUISkin { customStyles = Enumerable.Range(0, 7).Select(i => new GUIStyle()).ToArray() });
		return c;
	}

	protected static T Wired<T> () where T : Component
	{
		return (T)Wired(typeof(T));
	}

	// An enemy with its capsule in the group.
	protected static GameObject Enemy (GameObject group)
	{
		GameObject enemy = new GameObject("enemy");
		enemy.AddComponent<CapsuleCollider>();
		enemy.transform.parent = group.transform;
		return enemy;
	}

	protected static void Hit (Component target, GameObject other)
	{
		target.gameObject.SendMessage("OnCollisionEnter", new Collision { gameObject = other });
		Engine.Step(0.02f);
	}

	// Clicks just inside a rect's corner, given in screen fractions, and runs the frame.
	protected static void Press (float x, float y)
	{
		Engine.Click(Screen.width * x + 1, Screen.height * y + 1);
		Engine.Step(0.02f);
	}

	protected static bool Shown (object content)
	{
		return GUI.drawn.Any(d => d.content == content);
	}

	// The skin styles of the buttons drawn this frame, in order.
	protected static int[] Styles (GUISkin skin)
	{
		return GUI.drawn.Where(d => d.kind == "Button").Select(d => System.Array.IndexOf(skin.customStyles, d.content)).ToArray();
	}

	protected static bool Active (params GameObject[] objects)
	{
		return objects.All(o => o.activeSelf);
	}

	protected static bool Hidden (params GameObject[] objects)
	{
		return objects.All(o => !o.activeSelf);
	}
}
