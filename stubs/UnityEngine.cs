// Stand-in for the Unity engine (UnityEngine), which can't be had here: no rendering, no physics.
// It keeps the scene's objects in memory and runs the scripts' messages (Awake, Start, Update,
// OnGUI, OnMouseDown, OnDisable, Invoke, coroutines) on the frames that the host steps with
// Engine.Step; the host builds each scene when the game loads it (Engine.SceneBuilder).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		public virtual string name { get; set; }
		internal virtual bool Destroyed { get { return destroyed; } }
		// As in Unity, a destroyed object tests false like null.
		public static implicit operator bool(Object o) { return !ReferenceEquals(o, null) && !o.Destroyed; }

		public static Object Instantiate(Object original)
		{
			if (!original) throw new ArgumentException("The Object you want to instantiate is null.");
			// Gives a new object with only a Transform, named after the original plus (Clone);
			// Unity copies the original with all its components and children.
			return new GameObject(original.name + "(Clone)");
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject g = target as GameObject ?? ((Component)target).gameObject;
			// Only this object is marked, so its children are still destroyed by a scene switch,
			// whereas Unity keeps a kept root's whole hierarchy.
			g.kept = true;
		}
	}

	public class GameObject : Object
	{
		internal static readonly List<GameObject> all = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();
		internal bool kept;
		bool active = true;
		public Transform transform { get; private set; }

		public GameObject(string name) : this(name, true) { }

		// A prefab asset (Resources.Load) is not in the scene.
		internal GameObject(string name, bool inScene)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			if (inScene) all.Add(this);
		}

		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		/// <summary>
		/// Only sets the flag: no OnEnable or OnDisable is sent, unlike Unity.
		/// </summary>
		public void SetActive(bool value) { active = value; }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
		public GameObject gameObject { get { return this; } }

		public T GetComponent<T>() where T : Component
		{
			foreach (Component c in components)
				if (c is T t) return t;
			return null;
		}

		public T[] GetComponents<T>() where T : Component
		{
			List<T> found = new List<T>();
			foreach (Component c in components)
				if (c is T t) found.Add(t);
			return found.ToArray();
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			if (c is MonoBehaviour b && activeInHierarchy) Engine.Awake(b);
			return c;
		}

		public static GameObject Find(string name)
		{
			foreach (GameObject g in all)
				if (g.name == name && g.activeInHierarchy) return g;
			return null;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public GUITexture guiTexture { get { return gameObject.guiTexture; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		internal override bool Destroyed { get { return destroyed || gameObject.destroyed; } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Transform parent;
	}

	public class Behaviour : Component
	{
		bool on = true;
		public bool enabled
		{
			get { return on; }
			set
			{
				// Sends OnDisable even on an inactive object, and enabling sends no OnEnable;
				// Unity sends OnDisable only for an active object, and OnEnable on enabling.
				if (on && !value && this is MonoBehaviour) Engine.Send(this, "OnDisable");
				on = value;
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;
		public static void print(object message) { Debug.Log(message); }
		public void Invoke(string methodName, float time) { Engine.Wait(this, time, methodName, null); }
		// As in Unity, the body runs at once up to its first yield.
		public void StartCoroutine(IEnumerator routine) { Engine.Resume(this, routine); }
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	/// <summary>The host's side of the engine: steps frames, builds scenes, resets between runs.</summary>
	public static class Engine
	{
		/// <summary>Builds the objects of the scene that Application.LoadLevel names.</summary>
		public static Action<string> SceneBuilder;
		/// <summary>What the scripts threw; as in Unity, the frame goes on.</summary>
		public static readonly List<Exception> Errors = new List<Exception>();
		static double now;
		static string pendingScene;
		static List<Action> later = new List<Action>();
		static readonly List<Waiting> waiting = new List<Waiting>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		class Waiting { public MonoBehaviour owner; public double at; public string method; public IEnumerator routine; }

		/// <summary>Runs a plugin's answer on the next frame, as a device's answer arrives.</summary>
		public static void Later(Action answer) { later.Add(answer); }

		public static void Step(float seconds)
		{
			now += seconds;
			Time.time = (float)now;
			Time.deltaTime = seconds;
			Input.NextFrame();
			List<Action> answers = later;
			later = new List<Action>();
			foreach (Action answer in answers)
			{
				try { answer(); } catch (Exception e) { Fail(e); }
			}
			foreach (MonoBehaviour b in Live())
				if (!b.started) { b.started = true; Run(b, "Start"); }
			if (Input.GetMouseButtonDown(0))
			{
				Collider c = Physics.Hit(Input.mousePosition);
				if (c) foreach (MonoBehaviour b in c.gameObject.GetComponents<MonoBehaviour>()) Run(b, "OnMouseDown");
			}
			foreach (MonoBehaviour b in Live()) Run(b, "Update");
			foreach (Waiting w in waiting.ToArray())
			{
				if (w.at > now + 1e-6) continue;
				waiting.Remove(w);
				if (!w.owner) continue;
				if (w.method != null) Send(w.owner, w.method);
				else Resume(w.owner, w.routine);
			}
			GUI.labels.Clear();
			// OnGUI runs once a frame here; Unity calls it once for each GUI event, several times
			// a frame.
			foreach (MonoBehaviour b in Live()) Run(b, "OnGUI");
			if (pendingScene != null)
			{
				string scene = pendingScene;
				pendingScene = null;
				foreach (GameObject g in GameObject.all.ToArray())
					if (!g.kept) Destroy(g);
				Application.loadedLevelName = scene;
				if (SceneBuilder != null) SceneBuilder(scene);
			}
		}

		/// <summary>Destroys every object, clears saved data, time and the plugins' state.</summary>
		public static void Reset()
		{
			foreach (GameObject g in GameObject.all.ToArray()) Destroy(g);
			now = 0;
			Time.time = Time.deltaTime = 0;
			pendingScene = null;
			later.Clear();
			waiting.Clear();
			Errors.Clear();
			GUI.labels.Clear();
			PlayerPrefs.DeleteAll();
			Input.Set(new Vector3(), false);
			Input.NextFrame();
			Input.NextFrame();
			FacebookAndroid.Reset();
			PlayGameServices.Reset();
		}

		/// <summary>Sends a message to every behaviour of the active objects, as Unity's editor does with OnDrawGizmos.</summary>
		public static void Broadcast(string message)
		{
			foreach (MonoBehaviour b in Live()) Run(b, message);
		}

		public static IEnumerable<GameObject> Objects { get { return GameObject.all.ToArray(); } }

		internal static void LoadLevel(string name) { pendingScene = name; }

		internal static void Awake(MonoBehaviour b)
		{
			b.awoken = true;
			Send(b, "Awake");
		}

		static List<MonoBehaviour> Live()
		{
			List<MonoBehaviour> live = new List<MonoBehaviour>();
			foreach (GameObject g in GameObject.all.ToArray())
			{
				if (!g.activeInHierarchy) continue;
				foreach (Component c in g.components.ToArray())
				{
					if (!(c is MonoBehaviour b)) continue;
					if (!b.awoken) Awake(b);
					if (b.enabled) live.Add(b);
				}
			}
			return live;
		}

		static void Run(MonoBehaviour b, string message)
		{
			if (b && b.enabled && b.gameObject.activeInHierarchy) Send(b, message);
		}

		/// <summary>Calls the named method of a script, private ones too, if it has one.</summary>
		internal static void Send(Component target, string message)
		{
			Type type = target.GetType();
			if (!methods.TryGetValue((type, message), out MethodInfo m))
				methods[(type, message)] = m = type.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (m == null) return;
			try { m.Invoke(target, null); }
			catch (TargetInvocationException e) { Fail(e.InnerException); }
		}

		internal static void Wait(MonoBehaviour owner, float seconds, string method, IEnumerator routine)
		{
			waiting.Add(new Waiting { owner = owner, at = now + Math.Max(seconds, 1e-3), method = method, routine = routine });
		}

		internal static void Resume(MonoBehaviour owner, IEnumerator routine)
		{
			bool more;
			try { more = routine.MoveNext(); }
			catch (Exception e) { Fail(e); return; }
			if (more) Wait(owner, routine.Current is WaitForSeconds w ? w.seconds : 0, null, routine);
		}

		internal static void Remove(Component c)
		{
			if (c is Behaviour b) b.enabled = false;
			c.destroyed = true;
			c.gameObject.components.Remove(c);
		}

		static void Destroy(GameObject g)
		{
			// No OnDestroy is sent; Unity sends it to the scripts of objects that were once
			// active.
			foreach (Component c in g.components.ToArray())
				if (c is Behaviour b && g.activeInHierarchy) b.enabled = false;
			g.destroyed = true;
			GameObject.all.Remove(g);
		}

		static void Fail(Exception e)
		{
			Errors.Add(e);
			Console.Error.WriteLine(e);
		}
	}

	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
	}

	public static class Screen
	{
		/// <summary>
		/// Settable here; in Unity width and height are read-only and come from the display.
		/// </summary>
		public static int width { get; set; } = 800;
		public static int height { get; set; } = 480;
	}

	public enum RuntimePlatform { WindowsEditor, Android }

	public enum KeyCode { Escape }

	public static class Application
	{
		public static RuntimePlatform platform { get; set; }
		public static string loadedLevelName { get; internal set; }
		// As in Unity, the scene changes at the end of the frame.
		public static void LoadLevel(string name) { Engine.LoadLevel(name); }
		public static void OpenURL(string url) { Console.WriteLine("OpenURL " + url); }
	}

	public static class Input
	{
		static Vector3 position;
		static bool held, heldBefore, down, up, escape, escapeDown;
		public static Vector3 mousePosition { get; private set; }

		/// <summary>The host's input for the next frame; the back key lasts one frame.</summary>
		public static void Set(Vector3 mouse, bool pressed, bool escapeKey = false)
		{
			position = mouse;
			held = pressed;
			escape |= escapeKey;
		}

		internal static void NextFrame()
		{
			mousePosition = position;
			down = held && !heldBefore;
			up = !held && heldBefore;
			heldBefore = held;
			escapeDown = escape;
			escape = false;
		}

		public static bool GetMouseButton(int button) { return button == 0 && held; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && down; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && up; }
		public static bool GetKeyDown(KeyCode key) { return key == KeyCode.Escape && escapeDown; }
	}

	public static class PlayerPrefs
	{
		// One value a key: an int or a string, whichever was stored last.
		static readonly SortedDictionary<string, object> values = new SortedDictionary<string, object>();
		/// <summary>
		/// Values live in memory only and are lost when the program ends; Unity writes PlayerPrefs
		/// to disk and keeps them between runs.
		/// </summary>
		public static bool HasKey(string key) { return values.ContainsKey(key); }
		public static int GetInt(string key) { return values.TryGetValue(key, out object v) && v is int i ? i : 0; }
		public static string GetString(string key) { return values.TryGetValue(key, out object v) && v is string s ? s : ""; }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static void SetString(string key, string value) { values[key] = value; }
		public static void DeleteAll() { values.Clear(); }
		public static IEnumerable<KeyValuePair<string, object>> All { get { return values; } }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogError(object message) { Console.WriteLine(message); }
	}

	public class TextAsset : Object
	{
		public string text;
	}

	public static class Resources
	{
		// Files under the game's Resources folder, copied beside the program.
		public static Object Load(string path)
		{
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path);
			// Only .xml files become TextAssets and .prefab files empty objects; Unity loads any
			// asset under Resources, prefabs with their full contents.
			if (File.Exists(file + ".xml")) return new TextAsset { name = path, text = File.ReadAllText(file + ".xml") };
			if (File.Exists(file + ".prefab")) return new GameObject(path, false);
			return null;
		}
	}

	public class GUITexture : Behaviour
	{
		public Rect pixelInset;
		public Color color = Color.white;

		/// <summary>In pixels from the bottom left, like Input.mousePosition.</summary>
		public Rect GetScreenRect()
		{
			Vector3 p = transform.position;
			// Ignores transform.localScale, which in Unity adds that fraction of the screen to the
			// width and height.
			return new Rect(p.x * Screen.width + pixelInset.x, p.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
		}
	}

	public class GUIText : Behaviour { }

	public class Texture2D : Object { }

	public class AndroidJavaObject { }

	public class GUIStyle
	{
		public int fontSize;
	}

	public static class GUI
	{
		/// <summary>The labels drawn in the last frame, for the host to show.</summary>
		public static readonly List<string> labels = new List<string>();
		public static Color contentColor = Color.white;
		/// <summary>
		/// Records the text instead of drawing it; Unity draws the label and accepts the call only
		/// inside OnGUI.
		/// </summary>
		public static void Label(Rect position, string text, GUIStyle style) { labels.Add(text + " at " + position + " size " + style.fontSize); }
	}

	public static class Gizmos
	{
		public static Color color;
		public static void DrawSphere(Vector3 center, float radius) { Console.WriteLine("gizmo sphere " + center + " r " + radius + " " + color); }
		public static void DrawLine(Vector3 from, Vector3 to) { Console.WriteLine("gizmo line " + from + " to " + to + " " + color); }
	}

	/// <summary>A collider covers a rectangle of the screen, which the host sets.</summary>
	public class Collider : Component
	{
		public Rect screenRect;
	}

	public class Camera : Behaviour
	{
		public static Camera main
		{
			get
			{
				foreach (GameObject g in GameObject.all)
				{
					Camera c = g.GetComponent<Camera>();
					// No tag check: any enabled camera on an active object counts, whereas Unity's
					// Camera.main is the first enabled camera tagged MainCamera.
					if (g.activeInHierarchy && c && c.enabled) return c;
				}
				return null;
			}
		}

		/// <summary>
		/// Keeps the screen point as the origin; Unity casts from the camera through that point
		/// into the world.
		/// </summary>
		public Ray ScreenPointToRay(Vector3 position) { return new Ray { origin = position }; }
	}

	public struct Ray
	{
		public Vector3 origin;
	}

	public struct RaycastHit
	{
		public Collider collider;
		public Transform transform { get { return collider.transform; } }
	}

	public static class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hit)
		{
			hit = new RaycastHit { collider = Hit(ray.origin) };
			return hit.collider;
		}

		// The last made active collider under the point, the one drawn on top.
		internal static Collider Hit(Vector3 point)
		{
			Collider hit = null;
			foreach (GameObject g in GameObject.all)
			{
				Collider c = g.GetComponent<Collider>();
				if (c && g.activeInHierarchy && c.screenRect.Contains(point)) hit = c;
			}
			return hit;
		}
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public bool Contains(Vector2 p) { return p.x >= x && p.x < x + width && p.y >= y && p.y < y + height; }
		public override string ToString() { return string.Format("({0:0.#}, {1:0.#}, {2:0.#}, {3:0.#})", x, y, width, height); }
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color white { get { return new Color(1, 1, 1, 1); } }
		public static Color red { get { return new Color(1, 0, 0, 1); } }
		public override string ToString() { return string.Format("RGBA({0:0.##}, {1:0.##}, {2:0.##}, {3:0.##})", r, g, b, a); }
	}

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }

		public void Normalize()
		{
			float length = (float)Math.Sqrt(x * x + y * y);
			if (length > 1e-5f) { x /= length; y /= length; }
			else { x = 0; y = 0; }
		}
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		// As in Unity, equal when the two are nearer than 1e-5.
		public static bool operator ==(Vector3 a, Vector3 b) { Vector3 d = a - b; return d.x * d.x + d.y * d.y + d.z * d.z < 1e-10f; }
		public static bool operator !=(Vector3 a, Vector3 b) { return !(a == b); }
		public override bool Equals(object other) { return other is Vector3 v && this == v; }
		public override int GetHashCode() { return x.GetHashCode() ^ y.GetHashCode() << 2 ^ z.GetHashCode() >> 2; }
		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }

		public static float Distance(Vector3 a, Vector3 b)
		{
			Vector3 d = a - b;
			return (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
		}

		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			float distance = Distance(current, target);
			if (distance <= maxDistanceDelta || distance == 0) return target;
			return current + (target - current) * (maxDistanceDelta / distance);
		}

		public override string ToString() { return string.Format("({0:0.0##}, {1:0.0##}, {2:0.0##})", x, y, z); }
	}
}
