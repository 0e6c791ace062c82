// Stand-in for the Unity engine, which cannot run here: the frame loop that the host (the example,
// the tests) drives in place of the engine, and the engine's clocks, screen, input, levels and prefs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		// The scene builders the host registers by level index; Application.LoadLevel calls them.
		public static readonly Dictionary<int, Action> levels = new Dictionary<int, Action>();

		internal class Pending
		{
			public MonoBehaviour owner;
			public string method;
			public IEnumerator routine;
			public double due;
			public int frame;

			public Pending (MonoBehaviour owner, string method, double due)
			{
				this.owner = owner; this.method = method; this.due = due;
			}

			public Pending (MonoBehaviour owner, IEnumerator routine)
			{
				this.owner = owner; this.routine = routine;
			}
		}

		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Pending> invokes = new List<Pending>();
		internal static List<Pending> routines = new List<Pending>();
		internal static List<KeyValuePair<Object, double>> destroys = new List<KeyValuePair<Object, double>>();
		internal static double now;
		internal static int frame;
		internal static int? levelToLoad;
		internal static Vector3? click;
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		const double early = 1e-4; // float steps add up to a little less than the time asked for

		// One frame: Start, Update, due Invokes and coroutines, LateUpdate, OnGUI, then the
		// destroys and the level load that are due.
		public static void Step (float dt)
		{
			frame++;
			now += dt;
			Time.deltaTime = dt;
			foreach (Behaviour b in Live())
				if (Runs(b) && !b.started)
				{
					b.started = true;
					IEnumerator routine = Send(b, "Start") as IEnumerator;
					if (routine != null)
						((MonoBehaviour)b).StartCoroutine(routine);
				}
			Each("Update");
			foreach (Pending p in invokes.Where(p => p.due <= now + early).OrderBy(p => p.due).ToList())
			{
				invokes.Remove(p);
				if (!p.owner.destroyed)
					Send(p.owner, p.method);
			}
			foreach (Pending r in routines.ToList())
				if (r.owner.destroyed || !r.owner.gameObject.activeInHierarchy)
					routines.Remove(r);
				else if (r.frame < frame && r.due <= now + early)
					Advance(r);
			Each("LateUpdate");
			GUI.drawn.Clear();
			Each("OnGUI");
			click = null;
			foreach (KeyValuePair<Object, double> d in destroys.Where(d => d.Value <= now + early).ToList())
			{
				destroys.Remove(d);
				Kill(d.Key);
			}
			if (levelToLoad != null)
			{
				int level = levelToLoad.Value;
				Clear();
				Application.loadedLevel = level;
				Action build;
				if (levels.TryGetValue(level, out build))
					build();
			}
		}

		// Runs frames of 0.02 s for the given time.
		public static void Run (float seconds)
		{
			for (int i = (int)Math.Round(seconds / 0.02f); i > 0; i--)
				Step(0.02f);
		}

		// Queues a click at a screen point for the next frame's GUI.
		public static void Click (float x, float y)
		{
			click = new Vector3(x, y, 0);
		}

		// Back to a new engine: no objects, time 0, level 0, no prefs, default screen and input.
		public static void Reset ()
		{
			Clear();
			levels.Clear();
			now = 0;
			frame = 0;
			click = null;
			Application.loadedLevel = 0;
			GUI.drawn.Clear();
			PlayerPrefs.DeleteAll();
			Screen.SetResolution(1280, 720, true);
			Input.acceleration = Vector3.zero;
			Input.axes.Clear();
			Handheld.style = AndroidActivityIndicatorStyle.DontShow;
			Handheld.indicatorStarted = false;
		}

		static void Clear ()
		{
			foreach (GameObject o in objects.ToList())
				Kill(o);
			invokes.Clear();
			routines.Clear();
			destroys.Clear();
			levelToLoad = null;
		}

		static void Kill (Object o)
		{
			o.destroyed = true;
			GameObject g = o as GameObject;
			if (g != null)
			{
				objects.Remove(g);
				foreach (Component c in g.components)
					c.destroyed = true;
				foreach (Transform child in g.transform.children.ToList())
					Kill(child.gameObject);
			}
			else
				((Component)o).gameObject.components.Remove((Component)o);
		}

		static Behaviour[] Live ()
		{
			return objects.SelectMany(o => o.components).OfType<Behaviour>().ToArray();
		}

		static bool Runs (Behaviour b)
		{
			return !b.destroyed && b.enabled && b.gameObject.activeInHierarchy;
		}

		static void Each (string method)
		{
			foreach (Behaviour b in Live())
				if (Runs(b) && b.started)
					Send(b, method);
		}

		internal static void Awake (Behaviour b)
		{
			if (b.awoken)
				return;
			b.awoken = true;
			Send(b, "Awake");
		}

		internal static void Advance (Pending r)
		{
			r.frame = frame;
			if (!r.routine.MoveNext())
			{
				routines.Remove(r);
				return;
			}
			WaitForSeconds wait = r.routine.Current as WaitForSeconds;
			r.due = now + (wait != null ? wait.seconds : 0);
		}

		// Calls a method by name, public or not, as the engine finds its messages; missing: nothing.
		internal static object Send (Component target, string name, params object[] args)
		{
			Type type = target.GetType();
			string key = type.FullName + "." + name + "/" + args.Length;
			MethodInfo m;
			if (!methods.TryGetValue(key, out m))
			{
				for (Type t = type; t != null && m == null; t = t.BaseType)
					m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault(x => x.Name == name && x.GetParameters().Length == args.Length);
				methods[key] = m;
			}
			return m == null ? null : m.Invoke(target, args);
		}
	}

	public static class Time
	{
		public static float time { get { return (float)Engine.now; } }
		public static float deltaTime { get; internal set; }
	}

	public static class Screen
	{
		public static int width { get; private set; }
		public static int height { get; private set; }

		static Screen ()
		{
			SetResolution(1280, 720, true);
		}

		public static void SetResolution (int width, int height, bool fullscreen)
		{
			Screen.width = width;
			Screen.height = height;
		}
	}

	// Input from no device: the host sets the values.
	public static class Input
	{
		public static Vector3 acceleration;
		public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

		public static float GetAxis (string axisName)
		{
			float value;
			return axes.TryGetValue(axisName, out value) ? value : 0;
		}
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		// At the end of the frame every scene object goes, and the level's builder runs.
		public static void LoadLevel (int index)
		{
			Engine.levelToLoad = index;
		}
	}

	// Kept in a key=value file, read back at the next start.
	public static class PlayerPrefs
	{
		const string file = "PlayerPrefs.txt";
		static readonly Dictionary<string, string> values = File.Exists(file)
			? File.ReadAllLines(file).Select(l => l.Split(new[] { '=' }, 2)).ToDictionary(p => p[0], p => p[1])
			: new Dictionary<string, string>();

		public static string GetString (string key)
		{
			string value;
			return values.TryGetValue(key, out value) ? value : "";
		}

		public static void SetString (string key, string value)
		{
			values[key] = value;
		}

		public static void Save ()
		{
			File.WriteAllLines(file, values.Select(p => p.Key + "=" + p.Value));
		}

		public static void DeleteAll ()
		{
			values.Clear();
		}
	}
}
