// Stand-in for the Unity engine's player loop: the host side that loads scenes, steps frames in
// Unity's order and hands on input. Not Unity's code; only what the game's scripts rest on.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		class Routine { public MonoBehaviour owner; public IEnumerator body; public double due; public int frame; }

		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
		internal static readonly List<GameObject> live = new List<GameObject>();
		static readonly List<GameObject> doomed = new List<GameObject>();
		static readonly List<Routine> routines = new List<Routine>();
		static HashSet<(GameObject, GameObject)> contacts = new HashSet<(GameObject, GameObject)>();
		static string next;
		internal static double time;
		static int frame;
		internal static Vector2? tap;
		internal static KeyCode? key;
		static KeyCode? pressed;
		static Vector2? tapped;

		public static string scene { get; private set; }
		public static bool quit;
		public static float tilt;
		public static Vector2[] touches = new Vector2[0];
		/// <summary>Style names of the OnGUI buttons drawn in the last frame.</summary>
		public static readonly List<string> drawn = new List<string>();

		public static void Register(string name, Action build) => scenes[name] = build;

		/// <summary>Clears the scene, builds the named one and wakes its behaviours.</summary>
		public static void Load(string name)
		{
			foreach (var go in live) go.Destroyed();
			live.Clear(); doomed.Clear(); routines.Clear(); contacts.Clear(); drawn.Clear();
			next = null;
			scenes[name]();
			scene = name;
			Console.WriteLine("scene " + name);
			foreach (var b in Behaviours()) Send(b, "Awake");
		}

		internal static void LoadLevel(string name)
		{
			if (!scenes.ContainsKey(name)) throw new ArgumentException("no scene " + name);
			next = name;
		}

		public static void Key(KeyCode k) => pressed = k;
		public static void Tap(float x, float y) => tapped = new Vector2(x, y);

		public static void Step()
		{
			frame++;
			key = pressed; tap = tapped; pressed = null; tapped = null;
			// Each frame lasts a fixed sixtieth of a second times timeScale, where Unity measures
			// real frame time; at timeScale 0 Time.time stops.
			Time.deltaTime = Time.timeScale / 60f;
			time += Time.deltaTime;
			foreach (var b in Behaviours())
				if (b.enabled && !b.started) { b.started = true; Send(b, "Start"); }
			if (Time.timeScale > 0) Physics();
			foreach (var b in Behaviours())
				if (b.enabled && b.started) Send(b, "Update");
			foreach (var r in routines.ToArray())
				if (r.owner.gameObject.destroyed) routines.Remove(r);
				else if (r.frame < frame && time + 1e-6 >= r.due) Advance(r);
			drawn.Clear();
			foreach (var b in Behaviours())
				if (b.enabled && b.started) Send(b, "OnGUI");
			foreach (var go in doomed) { live.Remove(go); go.Destroyed(); }
			doomed.Clear();
			if (next != null) Load(next);
		}

		static IEnumerable<MonoBehaviour> Behaviours() =>
			live.ToArray().SelectMany(go => go.components.OfType<MonoBehaviour>().ToArray());

		public static IEnumerable<T> Find<T>() where T : Component => live.SelectMany(go => go.components.OfType<T>());

		/// <summary>Sets a serialized field, private or public, as the inspector does.</summary>
		public static void Set(object target, string field, object value)
		{
			for (var t = target.GetType(); t != null; t = t.BaseType)
			{
				var f = t.GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (f != null) { f.SetValue(target, value); return; }
			}
			throw new MissingFieldException(target.GetType().Name, field);
		}

		internal static void Send(MonoBehaviour b, string message, params object[] args)
		{
			var type = b.GetType();
			if (!messages.TryGetValue((type, message), out var m))
				messages[(type, message)] = m = type.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			m?.Invoke(b, args);
		}

		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body) =>
			Advance(new Routine { owner = owner, body = body });

		static void Advance(Routine r)
		{
			routines.Remove(r);
			if (!r.body.MoveNext()) return;
			r.due = time + ((r.body.Current as WaitForSeconds)?.seconds ?? 0);
			r.frame = frame;
			routines.Add(r);
		}

		internal static void Destroy(GameObject go)
		{
			if (live.Contains(go) && !doomed.Contains(go)) doomed.Add(go);
		}

		/// <summary>An object kept out of play, for Instantiate to copy.</summary>
		public static GameObject Prefab(string name)
		{
			var go = new GameObject(name);
			live.Remove(go);
			return go;
		}

		internal static void Wake(GameObject go)
		{
			foreach (var b in go.components.OfType<MonoBehaviour>()) Send(b, "Awake");
		}

		/// <summary>
		/// Only axis-aligned boxes are tested, ignoring rotation, and no Rigidbody2D is needed,
		/// where Unity rotates boxes and sends collision messages only when a Rigidbody2D takes
		/// part; only the enter message is sent.
		/// </summary>
		static void Physics()
		{
			var boxes = live.Where(go => go.GetComponent<BoxCollider2D>() != null).ToArray();
			var now = new HashSet<(GameObject, GameObject)>();
			for (int i = 0; i < boxes.Length; i++)
				for (int j = i + 1; j < boxes.Length; j++)
				{
					var pair = (boxes[i], boxes[j]);
					if (!Overlap(boxes[i], boxes[j])) continue;
					now.Add(pair);
					if (contacts.Contains(pair)) continue;
					Hit(boxes[i], boxes[j]);
					Hit(boxes[j], boxes[i]);
				}
			contacts = now;
		}

		static bool Overlap(GameObject a, GameObject b)
		{
			Vector3 p = a.transform.position, q = b.transform.position;
			Vector2 s = a.GetComponent<BoxCollider2D>().size, t = b.GetComponent<BoxCollider2D>().size;
			return Math.Abs(p.x - q.x) < (s.x + t.x) / 2 && Math.Abs(p.y - q.y) < (s.y + t.y) / 2;
		}

		static void Hit(GameObject self, GameObject other)
		{
			foreach (var b in self.components.OfType<MonoBehaviour>().ToArray())
				Send(b, "OnCollisionEnter2D", new Collision2D { gameObject = other });
		}
	}
}
