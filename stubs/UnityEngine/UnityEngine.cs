// Stand-in for the Unity engine: only the members that src/ and example/ call, with no rendering,
// sound, gravity or drag. Engine.Frame is the engine's part of one frame, which the host calls.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		public static void Destroy(Object obj)
		{
			GameObject g = obj as GameObject;
			// Only a GameObject gets marked; a component passed in is left in place, whereas Unity
			// removes that component.
			if (g != null) g.destroyed = true;
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject o = (GameObject)original;
			GameObject copia = new GameObject(o.name + "(Clone)");
			foreach (Component c in o.components)
			{
				// Components are shallow copies, so reference fields such as an Animator's
				// parameter dictionary stay shared with the original; Unity gives the clone its
				// own copies.
				Component k = (Component)c.MemberwiseClone();
				k.gameObject = copia;
				copia.components.Add(k);
			}
			copia.transform.position = position;
			copia.transform.rotation = rotation;
			Engine.scene.Add(copia);
			return copia;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool destroyed;
		public readonly Transform transform = new Transform();

		public GameObject(string name) { this.name = name; }

		public Rigidbody2D rigidbody2D { get { return GetComponent<Rigidbody2D>(); } }

		public T GetComponent<T>() where T : Component { return components.OfType<T>().FirstOrDefault(); }

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public static GameObject Find(string name) { return Engine.scene.Find(g => g.name == name && !g.destroyed); }
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public Rigidbody2D rigidbody2D { get { return gameObject.rigidbody2D; } }
		public override string name { get { return gameObject.name; } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		public static void print(object message) { Console.WriteLine(message); }

		// Start, Update, OnGUI and OnTriggerEnter2D are private in the scripts: called by name, as Unity does.
		internal void Call(string method, params object[] args)
		{
			MethodInfo m = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null) m.Invoke(this, args);
		}
	}

	public class Transform
	{
		public Vector3 position;
		public Quaternion rotation;
	}

	public struct Quaternion { }

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public bool Contains(Vector2 p) { return p.x >= x && p.x < x + width && p.y >= y && p.y < y + height; }
	}

	public struct Color
	{
		public float r, g, b;
		public Color(float r, float g, float b) { this.r = r; this.g = g; this.b = b; }
		public static Color yellow { get { return new Color(1, 0.92f, 0.016f); } }
		public static Color cyan { get { return new Color(0, 1, 1); } }
	}

	public class Collider2D : Component { }

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2(1, 1);
		public Vector2 offset;

		internal Vector2 center { get { return new Vector2(transform.position.x + offset.x, transform.position.y + offset.y); } }

		public bool OverlapPoint(Vector2 point)
		{
			return Math.Abs(point.x - center.x) <= size.x / 2 && Math.Abs(point.y - center.y) <= size.y / 2;
		}

		internal bool Overlaps(BoxCollider2D o)
		{
			return Math.Abs(center.x - o.center.x) < (size.x + o.size.x) / 2 && Math.Abs(center.y - o.center.y) < (size.y + o.size.y) / 2;
		}
	}

	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
		public float mass = 1;

		public void AddForce(Vector2 force)
		{
			velocity = new Vector2(velocity.x + force.x / mass * Time.deltaTime, velocity.y + force.y / mass * Time.deltaTime);
		}
	}

	public class Animator : Component
	{
		public readonly Dictionary<string, bool> parameters = new Dictionary<string, bool>();
		public void SetBool(string name, bool value) { parameters[name] = value; }
	}

	public class Camera : Component
	{
		public float orthographicSize = 5;

		/// <summary>
		/// This is the first Camera in the scene whatever its tag, whereas Unity's Camera.main
		/// takes the camera tagged MainCamera.
		/// </summary>
		public static Camera main { get { return Engine.scene.Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null); } }

		float unidad { get { return 2 * orthographicSize / Screen.height; } }

		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			return new Vector3(transform.position.x + (p.x - Screen.width / 2f) * unidad, transform.position.y + (p.y - Screen.height / 2f) * unidad, 0);
		}

		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			return new Vector3(Screen.width / 2f + (p.x - transform.position.x) / unidad, Screen.height / 2f + (p.y - transform.position.y) / unidad, 0);
		}
	}

	public static class Screen
	{
		public static int width = 1280, height = 720;
	}

	public static class Time
	{
		/// <summary>
		/// Fixed, so fifty frames make one second; Unity measures each frame's real duration.
		/// </summary>
		public static float deltaTime = 0.02f;
	}

	public enum TouchPhase { Began, Stationary, Ended, Canceled }

	public struct Touch
	{
		public TouchPhase phase;
	}

	// Set by the host each frame.
	public static class Input
	{
		public static Touch[] touches = new Touch[0];
		public static Vector3 mousePosition;
		public static bool mouseButtonDown;
		public static bool GetMouseButtonDown(int button) { return button == 0 && mouseButtonDown; }
	}

	public static class GUI
	{
		public static Color contentColor;
		// The buttons drawn in the last frame, by label.
		public static readonly Dictionary<string, Rect> buttons = new Dictionary<string, Rect>();

		public static bool Button(Rect rect, string label)
		{
			buttons[label] = rect;
			// True in the frame the mouse goes down; Unity's GUI.Button reports the click on
			// release.
			return Input.GetMouseButtonDown(0) && rect.Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y));
		}
	}

	// Recorded for the host, which loads the level or ends.
	public static class Application
	{
		public static int levelRequested = -1;
		public static bool quitRequested;
		public static void LoadLevel(int level) { levelRequested = level; }
		public static void Quit() { quitRequested = true; }
	}

	public static class Engine
	{
		public static readonly List<GameObject> scene = new List<GameObject>();
		static HashSet<Tuple<BoxCollider2D, BoxCollider2D>> overlapping = new HashSet<Tuple<BoxCollider2D, BoxCollider2D>>();

		static void Send(GameObject g, Collider2D other)
		{
			foreach (MonoBehaviour s in g.components.OfType<MonoBehaviour>()) s.Call("OnTriggerEnter2D", other);
		}

		// Leaves the level: each script's OnDestroy, then an empty scene.
		public static void Unload()
		{
			foreach (MonoBehaviour s in scene.SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList()) s.Call("OnDestroy");
			scene.Clear();
		}

		public static void Frame()
		{
			List<MonoBehaviour> scripts = scene.Where(g => !g.destroyed).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
			foreach (MonoBehaviour s in scripts.Where(s => !s.started)) { s.started = true; s.Call("Start"); }
			foreach (MonoBehaviour s in scripts) if (!s.gameObject.destroyed) s.Call("Update");

			foreach (GameObject g in scene)
			{
				Rigidbody2D r = g.rigidbody2D;
				if (r != null) g.transform.position = new Vector3(g.transform.position.x + r.velocity.x * Time.deltaTime, g.transform.position.y + r.velocity.y * Time.deltaTime, 0);
			}
			List<BoxCollider2D> boxes = scene.Where(g => !g.destroyed).SelectMany(g => g.components.OfType<BoxCollider2D>()).ToList();
			HashSet<Tuple<BoxCollider2D, BoxCollider2D>> now = new HashSet<Tuple<BoxCollider2D, BoxCollider2D>>();
			for (int i = 0; i < boxes.Count; i++)
				for (int j = i + 1; j < boxes.Count; j++)
				{
					BoxCollider2D a = boxes[i], b = boxes[j];
					// Any two overlapping boxes get OnTriggerEnter2D once, when the overlap
					// begins; Unity needs a trigger collider and a Rigidbody2D in the pair.
					if (!a.Overlaps(b)) continue;
					Tuple<BoxCollider2D, BoxCollider2D> par = Tuple.Create(a, b);
					now.Add(par);
					if (overlapping.Contains(par) || a.gameObject.destroyed || b.gameObject.destroyed) continue;
					Send(a.gameObject, b);
					Send(b.gameObject, a);
				}
			overlapping = now;

			GUI.buttons.Clear();
			foreach (MonoBehaviour s in scripts) if (!s.gameObject.destroyed) s.Call("OnGUI");
			scene.RemoveAll(g => g.destroyed);
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text;
	}
}
