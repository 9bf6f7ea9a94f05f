// Stand-in for Unity's objects and components: only the members that the game's scripts call,
// doing the work the scripts expect of them. Not Unity's code.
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

		public static bool operator ==(Object a, Object b) =>
			(a is null || a.destroyed) ? (b is null || b.destroyed) : ReferenceEquals(a, b);
		public static bool operator !=(Object a, Object b) => !(a == b);
		public override bool Equals(object o) => o is Object other && this == other;
		public override int GetHashCode() => base.GetHashCode();

		/// <summary>
		/// Only a GameObject can be destroyed here: a component fails the cast, whereas Unity
		/// removes just that component.
		/// </summary>
		public static void Destroy(Object obj) => Engine.Destroy((GameObject)obj);

		public static Object Instantiate(Object original)
		{
			var t = ((GameObject)original).transform;
			return Instantiate(original, t.position, t.rotation);
		}

		/// <summary>A live copy of the object, with its tag and a copy of each component's fields.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var source = (GameObject)original;
			var copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
			copy.components.Clear();
			foreach (var c in source.components)
			{
				// Each component is a shallow copy, so fields that point at the source's own
				// components still point there, where Unity remaps such references to the copy.
				var clone = (Component)c.MemberwiseClone();
				clone.gameObject = copy;
				copy.components.Add(clone);
			}
			copy.transform = copy.GetComponent<Transform>();
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			Engine.Wake(copy);
			return copy;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		public string tag = "Untagged";
		public Transform transform { get; internal set; }

		/// <summary>A live object; example/ takes prefabs out of play with Engine.Prefab.</summary>
		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.live.Add(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T { gameObject = this };
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

		public static GameObject Find(string name) => Engine.live.FirstOrDefault(go => go.name == name);
		public static GameObject FindWithTag(string tag) => Engine.live.FirstOrDefault(go => go.tag == tag);

		internal void Destroyed()
		{
			destroyed = true;
			foreach (var c in components) c.destroyed = true;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public Renderer renderer => GetComponent<Renderer>();
		public Camera camera => GetComponent<Camera>();
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Quaternion localRotation { get => rotation; set => rotation = value; }

		/// <summary>The rotation as degrees about x, y and z, each 0 to 360, in the order Euler takes.</summary>
		public Vector3 eulerAngles => new Vector3(
			Degrees(Math.Asin(Math.Clamp(2 * (rotation.w * rotation.x - rotation.y * rotation.z), -1, 1))),
			Degrees(Math.Atan2(2 * (rotation.w * rotation.y + rotation.x * rotation.z), 1 - 2 * (rotation.x * rotation.x + rotation.y * rotation.y))),
			Degrees(Math.Atan2(2 * (rotation.w * rotation.z + rotation.x * rotation.y), 1 - 2 * (rotation.x * rotation.x + rotation.z * rotation.z))));

		static float Degrees(double radians) => (float)((radians * 180 / Math.PI + 360) % 360);

		public void Translate(Vector3 translation) => position += rotation * translation;
		public Vector3 TransformDirection(Vector3 direction) => rotation * direction;
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public void StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);

		public void InvokeRepeating(string methodName, float time, float repeatRate) =>
			StartCoroutine(Repeat(methodName, time, repeatRate));

		IEnumerator Repeat(string methodName, float time, float repeatRate)
		{
			yield return new WaitForSeconds(time);
			while (true)
			{
				Engine.Send(this, methodName);
				yield return new WaitForSeconds(repeatRate);
			}
		}

		/// <summary>Unity's log; the phone shows nothing of it.</summary>
		public static void print(object message) => System.Diagnostics.Debug.WriteLine(message);
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	/// <summary>An orthographic camera centred on its position.</summary>
	public class Camera : Behaviour
	{
		public float orthographicSize = 5;
		public float aspect = (float)Screen.width / Screen.height;
		public int pixelWidth => Screen.width;
		public int pixelHeight => Screen.height;

		public static Camera main =>
			Engine.live.Where(go => go.tag == "MainCamera").Select(go => go.GetComponent<Camera>()).FirstOrDefault(c => c != null);

		public Vector3 WorldToViewportPoint(Vector3 p)
		{
			Vector3 c = transform.position;
			float h = 2 * orthographicSize;
			return new Vector3((p.x - c.x) / (h * aspect) + 0.5f, (p.y - c.y) / h + 0.5f, p.z - c.z);
		}

		public Vector3 ViewportToWorldPoint(Vector3 v)
		{
			Vector3 c = transform.position;
			float h = 2 * orthographicSize;
			return new Vector3(c.x + (v.x - 0.5f) * h * aspect, c.y + (v.y - 0.5f) * h, c.z + v.z);
		}
	}

	public class Material
	{
		public Vector2 mainTextureOffset;
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }
		public void Play() => isPlaying = true;
		public void Stop() => isPlaying = false;
		public void Pause() => isPlaying = false;
	}

	public static class AudioListener
	{
		public static bool pause;
	}

	public class BoxCollider2D : Component
	{
		public Vector2 size = new Vector2(1, 1);
	}

	public class Collision2D
	{
		public GameObject gameObject;
	}

	public class Texture2D : Object { }

	public class GUITexture : Behaviour
	{
		public Texture2D texture;
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute { }

	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}
}
