// Stand-in for the Unity engine (UnityEngine.dll and its player loop), which runs only inside the
// engine. It holds the scene's objects and components, clones prefabs, runs the messages
// (Awake, Main, Start, FixedUpdate, Update, OnGUI) and coroutines frame by frame at a fixed step,
// and destroys objects at the end of the frame. Nothing is rendered.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string objectName = string.Empty;
		internal bool destroyed;

		/// <summary>A component's name is its object's.</summary>
		public string name
		{
			get { Component c = this as Component; return c != null ? c.gameObject.name : objectName; }
			// Setting a component's name changes only a field that the getter never reads, so the
			// name stays the object's; in Unity it renames the object.
			set { objectName = value; }
		}

		static bool Alive(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }
		public static implicit operator bool(Object o) { return Alive(o); }
		// A destroyed object equals null, as in the engine.
		public static bool operator ==(Object a, Object b) { return Alive(a) && Alive(b) ? ReferenceEquals(a, b) : Alive(a) == Alive(b); }
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return o is Object u ? this == u : o == null && !Alive(this); }
		public override int GetHashCode() { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this); }

		/// <summary>Takes effect at the end of the frame; until then the object still tests true.</summary>
		public static void Destroy(Object obj) { if (Alive(obj)) Engine.destroyQueue.Add(obj); }
		public static Object[] FindObjectsOfType(Type type)
		{
			List<Object> found = new List<Object>();
			foreach (GameObject o in Engine.objects)
				if (o.activeInHierarchy) found.AddRange(o.components.FindAll(c => type.IsInstanceOfType(c)));
			return found.ToArray();
		}

		/// <summary>
		/// Only a GameObject can be cloned here, since the cast throws for a component; Unity
		/// clones a component's object and returns the copied component.
		/// </summary>
		public static Object Instantiate(Object original) { return Engine.Clone((GameObject)original, null, Quaternion.identity); }
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return Engine.Clone((GameObject)original, position, rotation); }
	}

	public sealed class GameObject : Object
	{
		/// <summary>
		/// Any string is accepted; Unity throws on a tag that is not defined.
		/// </summary>
		public string tag = "Untagged";
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component>();
		internal bool activeSelf = true;
		internal readonly bool inScene;

		public GameObject(string name) : this(name, true) { }

		internal GameObject(string name, bool inScene)
		{
			this.name = name;
			this.inScene = inScene;
			transform = new Transform();
			transform.gameObject = this;
			components.Add(transform);
			if (inScene) Engine.objects.Add(this);
		}

		public bool activeInHierarchy { get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		/// <summary>
		/// Only the flag changes, and Behaviour.enabled is likewise a plain field; neither sends
		/// OnEnable or OnDisable, as Unity does.
		/// </summary>
		public void SetActive(bool value) { activeSelf = value; }

		public Component GetComponent(Type type) { return type == null ? null : components.Find(c => type.IsInstanceOfType(c)); }
		public Component GetComponent(string type) { return GetComponent(Engine.TypeByName(type)); }
		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }

		public Component GetComponentInChildren(Type type)
		{
			if (!activeInHierarchy) return null;
			Component found = GetComponent(type);
			foreach (Transform child in transform.children)
				if (found == null) found = child.gameObject.GetComponentInChildren(type);
			return found;
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(string className) { return AddComponent(Engine.TypeByName(className)); }

		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			if (inScene) Engine.Added(c);
			return c;
		}

		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Light light { get { return GetComponent<Light>(); } }
		public ParticleEmitter particleEmitter { get { return GetComponent<ParticleEmitter>(); } }

		/// <summary>
		/// Only a whole name matches; Unity also takes a path such as a/b.
		/// </summary>
		public static GameObject Find(string name) { return Engine.objects.Find(o => o.name == name && o.activeInHierarchy); }
		public static GameObject[] FindGameObjectsWithTag(string tag) { return Engine.objects.FindAll(o => o.tag == tag && o.activeInHierarchy).ToArray(); }
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }

		public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
		public Component GetComponent(string type) { return gameObject.GetComponent(type); }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
		public Component GetComponentInChildren(Type type) { return gameObject.GetComponentInChildren(type); }

		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }

		/// <summary>
		/// MemberwiseClone copies every field, private ones included, and shares what they
		/// reference unless Cloned replaces it; Unity's Instantiate copies only serialized fields.
		/// </summary>
		internal Component Copy() { Component c = (Component)MemberwiseClone(); c.Cloned(); return c; }
		/// <summary>Gives a clone its own copy of what the original keeps by reference.</summary>
		internal virtual void Cloned() { }
	}

	public class Transform : Component
	{
		Vector3 localPos;
		Quaternion localRot = Quaternion.identity;
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();

		/// <summary>Setting the parent keeps the world position and rotation.</summary>
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 p = position;
				Quaternion r = rotation;
				SetParent(value);
				position = p;
				rotation = r;
			}
		}

		internal void SetParent(Transform value)
		{
			if (parentTransform != null) parentTransform.children.Remove(this);
			parentTransform = value;
			if (value != null) value.children.Add(this);
		}

		public Vector3 localPosition { get { return localPos; } set { localPos = value; } }
		public Quaternion localRotation { get { return localRot; } set { localRot = value; } }

		public Vector3 position
		{
			get { return parentTransform == null ? localPos : parentTransform.position + parentTransform.rotation * localPos; }
			set { localPos = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position); }
		}

		public Quaternion rotation
		{
			get { return parentTransform == null ? localRot : parentTransform.rotation * localRot; }
			set { localRot = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
		}

		public Vector3 eulerAngles { set { rotation = Quaternion.Euler(value.x, value.y, value.z); } }

		public void Translate(float x, float y, float z) { position = position + rotation * new Vector3(x, y, z); }
		public void Rotate(float x, float y, float z) { localRot = localRot * Quaternion.Euler(x, y, z); }

		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			Quaternion q = Quaternion.AngleAxis(angle, axis);
			position = point + q * (position - point);
			rotation = q * rotation;
		}

		public void LookAt(Vector3 target) { rotation = Quaternion.LookRotation(target - position, Vector3.up); }
		public void LookAt(Transform target) { LookAt(target.position); }

		/// <summary>
		/// Only direct children by exact name; Unity's Find also follows a path through
		/// descendants.
		/// </summary>
		public Transform Find(string name) { return children.Find(c => c.gameObject.name == name); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public sealed class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal bool done;
		internal int steppedFrame;
		internal float until = -1;
		internal Coroutine waitFor;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		internal override void Cloned() { started = false; }

		/// <summary>Runs the routine to its first yield at once.</summary>
		public Coroutine StartCoroutine(IEnumerator routine) { return Engine.StartCoroutine(this, routine); }
		public static void print(object message) { Console.WriteLine(message); }
	}

	/// <summary>
	/// The player loop. The scene is built in code by the program that runs the game; frames run
	/// at a fixed step.
	/// </summary>
	public static class Engine
	{
		public const float step = 0.02f;
		public static int frame;
		public static bool quit;
		/// <summary>Exceptions thrown by the game's messages and coroutines, which the engine reports and goes on.</summary>
		public static int errors;
		internal static bool reload;
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Object> destroyQueue = new List<Object>();
		static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly Dictionary<string, MethodInfo> messages = new Dictionary<string, MethodInfo>();
		static readonly Dictionary<string, Type> types = new Dictionary<string, Type>();
		static Action builder;
		static bool building;

		/// <summary>Builds the scene, then gives each of its components Awake and then Main.</summary>
		public static void LoadScene(Action build)
		{
			builder = build;
			building = true;
			build();
			building = false;
			List<MonoBehaviour> all = new List<MonoBehaviour>(behaviours);
			foreach (MonoBehaviour b in all) Send(b, "Awake");
			foreach (MonoBehaviour b in all) Send(b, "Main");
		}

		/// <summary>A prefab: an object outside the scene, used only as the original of Instantiate.</summary>
		public static GameObject Prefab(string name) { return new GameObject(name, false); }

		/// <summary>
		/// One FixedUpdate and one OnGUI per frame; Unity may run FixedUpdate zero or several times
		/// a frame and calls OnGUI for each GUI event, layout and repaint included.
		/// </summary>
		public static void Frame()
		{
			RunStarts();
			foreach (MonoBehaviour b in Live()) Send(b, "FixedUpdate");
			foreach (MonoBehaviour b in Live()) Send(b, "Update");
			RunCoroutines();
			GUI.BeginPass();
			foreach (MonoBehaviour b in Live()) Send(b, "OnGUI");
			GUI.EndPass();
			Input.EndFrame();
			ApplyDestroys();
			frame++;
			if (reload) Reload();
		}

		internal static Type TypeByName(string name)
		{
			Type type;
			if (!types.TryGetValue(name, out type))
				types[name] = type = Assembly.GetExecutingAssembly().GetType(name);
			return type;
		}

		internal static void Added(Component c)
		{
			MonoBehaviour b = c as MonoBehaviour;
			if (b == null) return;
			behaviours.Add(b);
			if (building) return;
			Send(b, "Awake");
			Send(b, "Main");
		}

		static List<MonoBehaviour> Live()
		{
			return behaviours.FindAll(b => b.started && !b.destroyed && b.enabled && b.gameObject.activeInHierarchy);
		}

		static void RunStarts()
		{
			for (bool more = true; more;)
			{
				more = false;
				foreach (MonoBehaviour b in behaviours.ToArray())
				{
					if (b.started || b.destroyed || !b.enabled || !b.gameObject.activeInHierarchy) continue;
					b.started = more = true;
					IEnumerator routine = Send(b, "Start") as IEnumerator;
					if (routine != null) b.StartCoroutine(routine);
				}
			}
		}

		static object Send(MonoBehaviour target, string message)
		{
			MethodInfo method;
			string key = target.GetType().FullName + "." + message;
			if (!messages.TryGetValue(key, out method))
			{
				for (Type t = target.GetType(); method == null && t != typeof(MonoBehaviour); t = t.BaseType)
					method = t.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				messages[key] = method;
			}
			if (method == null) return null;
			try { return method.Invoke(target, null); }
			catch (TargetInvocationException e) { Report(e.InnerException); return null; }
		}

		static void Report(Exception e)
		{
			errors++;
			Console.Error.WriteLine(e);
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine co = new Coroutine { owner = owner, routine = routine };
			coroutines.Add(co);
			Step(co);
			return co;
		}

		static void Step(Coroutine co)
		{
			co.steppedFrame = frame;
			bool more;
			try { more = co.routine.MoveNext(); }
			catch (Exception e) { Report(e); more = false; }
			if (!more) { co.done = true; return; }
			WaitForSeconds wait = co.routine.Current as WaitForSeconds;
			co.until = wait != null ? Time.time + wait.seconds : -1;
			co.waitFor = co.routine.Current as Coroutine;
		}

		static void RunCoroutines()
		{
			foreach (Coroutine co in coroutines.ToArray())
			{
				if (co.done) continue;
				if (!co.owner || !co.owner.gameObject.activeInHierarchy) { co.done = true; continue; }
				if (co.steppedFrame == frame || (co.waitFor != null && !co.waitFor.done)) continue;
				if (co.until >= 0 && Time.time < co.until - step / 2) continue;
				Step(co);
			}
			coroutines.RemoveAll(c => c.done);
		}

		static void ApplyDestroys()
		{
			foreach (Object o in destroyQueue.ToArray())
			{
				GameObject go = o as GameObject;
				Component c = o as Component;
				if (go != null)
				{
					go.transform.SetParent(null);
					DestroyTree(go);
				}
				else if (c != null)
				{
					c.destroyed = true;
					c.gameObject.components.Remove(c);
				}
			}
			destroyQueue.Clear();
			behaviours.RemoveAll(b => b.destroyed);
		}

		static void DestroyTree(GameObject go)
		{
			go.destroyed = true;
			objects.Remove(go);
			foreach (Component c in go.components) c.destroyed = true;
			foreach (Transform child in go.transform.children) DestroyTree(child.gameObject);
		}

		static void Reload()
		{
			reload = false;
			// Every object goes, as there is no DontDestroyOnLoad here.
			foreach (GameObject go in objects.ToArray()) DestroyTree(go);
			behaviours.Clear();
			coroutines.Clear();
			LoadScene(builder);
		}

		/// <summary>
		/// Copies the object with its children and components; references inside the copy that
		/// point into the original point into the copy.
		/// </summary>
		internal static GameObject Clone(GameObject original, Vector3? position, Quaternion rotation)
		{
			Dictionary<object, object> map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
			List<Component> copies = new List<Component>();
			GameObject root = CloneTree(original, map, copies);
			root.name = original.name + "(Clone)";
			if (position.HasValue)
			{
				root.transform.position = position.Value;
				root.transform.rotation = rotation;
			}
			foreach (Component c in copies) Remap(c, map);
			foreach (Component c in copies) Added(c);
			return root;
		}

		static GameObject CloneTree(GameObject original, Dictionary<object, object> map, List<Component> copies)
		{
			GameObject go = new GameObject(original.name) { tag = original.tag, activeSelf = original.activeSelf };
			map[original] = go;
			map[original.transform] = go.transform;
			go.transform.localPosition = original.transform.localPosition;
			go.transform.localRotation = original.transform.localRotation;
			foreach (Component c in original.components)
			{
				if (c is Transform) continue;
				Component copy = c.Copy();
				copy.gameObject = go;
				go.components.Add(copy);
				map[c] = copy;
				copies.Add(copy);
			}
			foreach (Transform child in original.transform.children)
				CloneTree(child.gameObject, map, copies).transform.SetParent(go.transform);
			return go;
		}

		static void Remap(Component c, Dictionary<object, object> map)
		{
			for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					object value = f.GetValue(c);
					object mapped;
					System.Array array = value as System.Array;
					if (value != null && map.TryGetValue(value, out mapped)) f.SetValue(c, mapped);
					else if (array != null)
					{
						array = (System.Array)array.Clone();
						for (int i = 0; i < array.Length; i++)
						{
							object item = array.GetValue(i);
							if (item != null && map.TryGetValue(item, out mapped)) array.SetValue(mapped, i);
						}
						f.SetValue(c, array);
					}
				}
		}
	}

	public static class Time
	{
		/// <summary>
		/// Always the fixed step, and time counts whole frames, so frame 50 gives 1 second; in
		/// Unity both follow real time.
		/// </summary>
		public static float deltaTime { get { return Engine.step; } }
		public static float time { get { return Engine.frame * Engine.step; } }
	}

	public static class Screen
	{
		/// <summary>
		/// A fixed 1024 by 768 screen; Unity reports the real window.
		/// </summary>
		public static int width { get { return 1024; } }
		public static int height { get { return 768; } }
	}

	public enum KeyCode
	{
		/// <summary>
		/// The values here count from 0, while Unity's KeyCode values differ, with A at 97, so only
		/// the names carry over.
		/// </summary>
		A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z, LeftShift
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 deltaPosition;
	}

	/// <summary>The player's input for one frame; the program that runs the game sets it.</summary>
	public static class Input
	{
		static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
		static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();
		static bool mouseDown;
		static Touch[] touches = new Touch[0];

		public static Vector3 mousePosition { get; private set; }
		public static int touchCount { get { return touches.Length; } }
		public static Touch GetTouch(int index) { return touches[index]; }
		/// <summary>
		/// A key is held only during the frame of its press, since EndFrame clears it; in Unity
		/// GetKey stays true while the key is down.
		/// </summary>
		public static bool GetKey(KeyCode key) { return held.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
		public static bool GetMouseButtonDown(int button) { return button == 0 && mouseDown; }

		public static void PressKey(KeyCode key, bool shift)
		{
			down.Add(key);
			held.Add(key);
			if (shift) held.Add(KeyCode.LeftShift);
		}

		public static void Click(Vector3 screenPoint)
		{
			mousePosition = screenPoint;
			mouseDown = true;
		}

		public static void Drag(Vector2 delta) { touches = new[] { new Touch { phase = TouchPhase.Moved, deltaPosition = delta } }; }

		internal static void EndFrame()
		{
			held.Clear();
			down.Clear();
			mouseDown = false;
			touches = new Touch[0];
		}
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60;

		public static Camera main
		{
			get
			{
				// There is no check of Camera.enabled; Unity's main is the first enabled camera
				// tagged MainCamera.
				GameObject go = Engine.objects.Find(o => o.tag == "MainCamera" && o.activeInHierarchy && o.GetComponent<Camera>());
				return go == null ? null : go.GetComponent<Camera>();
			}
		}

		float Tan() { return (float)Math.Tan(fieldOfView * Math.PI / 360); }
		float Aspect() { return Screen.width / (float)Screen.height; }

		/// <summary>Screen points count from the bottom left corner.</summary>
		public Ray ScreenPointToRay(Vector3 point)
		{
			Vector3 local = new Vector3((2 * point.x / Screen.width - 1) * Tan() * Aspect(), (2 * point.y / Screen.height - 1) * Tan(), 1);
			// The ray starts at the camera's position; Unity's starts on the near plane.
			return new Ray(transform.position, transform.rotation * local);
		}

		public Vector3 WorldToScreenPoint(Vector3 point)
		{
			Vector3 local = Quaternion.Inverse(transform.rotation) * (point - transform.position);
			return new Vector3((local.x / local.z / (Tan() * Aspect()) + 1) / 2 * Screen.width, (local.y / local.z / Tan() + 1) / 2 * Screen.height, local.z);
		}
	}

	public class Collider : Component
	{
	}

	/// <summary>An axis-aligned box round the object's position.</summary>
	public class BoxCollider : Collider
	{
		public Vector3 size = new Vector3(1, 1, 1);

		internal bool Intersect(Ray ray, out float distance)
		{
			Vector3 c = transform.position;
			float[] o = { ray.origin.x, ray.origin.y, ray.origin.z };
			float[] d = { ray.direction.x, ray.direction.y, ray.direction.z };
			float[] lo = { c.x - size.x / 2, c.y - size.y / 2, c.z - size.z / 2 };
			float[] hi = { c.x + size.x / 2, c.y + size.y / 2, c.z + size.z / 2 };
			// near starts at 0, so a ray that begins inside the box hits at distance 0, while
			// Unity's Raycast misses colliders that hold its origin. The box also ignores rotation
			// and scale, unlike Unity's.
			float near = 0, far = float.MaxValue;
			for (int i = 0; i < 3; i++)
			{
				if (Math.Abs(d[i]) < 1e-9f)
				{
					if (o[i] < lo[i] || o[i] > hi[i]) { distance = 0; return false; }
					continue;
				}
				float t1 = (lo[i] - o[i]) / d[i], t2 = (hi[i] - o[i]) / d[i];
				near = Math.Max(near, Math.Min(t1, t2));
				far = Math.Min(far, Math.Max(t1, t2));
			}
			distance = near;
			return near <= far;
		}
	}

	public struct RaycastHit
	{
		public Collider collider;
		public Vector3 point;
		public float distance;
	}

	public static class Physics
	{
		/// <summary>The nearest collider of an active object along the ray.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance)
		{
			hit = new RaycastHit();
			bool found = false;
			foreach (GameObject o in Engine.objects)
			{
				if (!o.activeInHierarchy) continue;
				foreach (Component c in o.components)
				{
					BoxCollider box = c as BoxCollider;
					float distance;
					if (box == null || !box.Intersect(ray, out distance) || distance > maxDistance) continue;
					if (found && distance >= hit.distance) continue;
					hit = new RaycastHit { collider = box, point = ray.GetPoint(distance), distance = distance };
					found = true;
				}
			}
			return found;
		}
	}

	/// <summary>
	/// Kept in a text file of key=value lines so that it lasts from one run to the next. The
	/// PLAYERPREFS_FILE environment variable gives its path; else PlayerPrefs.txt in the working
	/// folder.
	/// </summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, string> values;
		static string path;

		static Dictionary<string, string> Values
		{
			get
			{
				if (values != null) return values;
				values = new Dictionary<string, string>();
				path = Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "PlayerPrefs.txt";
				if (System.IO.File.Exists(path))
					foreach (string line in System.IO.File.ReadAllLines(path))
					{
						int i = line.IndexOf('=');
						if (i > 0) values[line.Substring(0, i)] = line.Substring(i + 1);
					}
				return values;
			}
		}

		public static bool HasKey(string key) { return Values.ContainsKey(key); }

		public static int GetInt(string key, int defaultValue)
		{
			string s;
			int value;
			return Values.TryGetValue(key, out s) && int.TryParse(s, out value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value) { Set(key, value.ToString()); }
		public static void SetString(string key, string value) { Set(key, value); }

		static void Set(string key, string value)
		{
			Values[key] = value;
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, string> kv in values) lines.Add(kv.Key + "=" + kv.Value);
			// Every Set rewrites the whole file at once; Unity writes on Save or on quitting.
			System.IO.File.WriteAllLines(path, lines);
		}
	}

	public enum SystemLanguage { English, Russian, Unknown }

	public static class Application
	{
		/// <summary>From the LANG environment variable, as ru_RU.UTF-8.</summary>
		public static SystemLanguage systemLanguage
		{
			get
			{
				string lang = Environment.GetEnvironmentVariable("LANG") ?? string.Empty;
				if (lang.StartsWith("ru")) return SystemLanguage.Russian;
				return lang.StartsWith("en") ? SystemLanguage.English : SystemLanguage.Unknown;
			}
		}

		public static bool isEditor { get { return false; } }
		public static void OpenURL(string url) { Console.WriteLine("OpenURL " + url); }
		/// <summary>Ends the run after this frame.</summary>
		public static void Quit() { Engine.quit = true; }
		/// <summary>Builds the scene again at the end of this frame; the game has one scene.</summary>
		public static void LoadLevel(int index) { Engine.reload = true; }
	}

	public class AnimationClip : Object
	{
		public float length;
	}

	public class AnimationState
	{
		/// <summary>
		/// time never advances here, since nothing plays; in Unity it runs while the clip plays.
		/// </summary>
		public float time;
		public float speed = 1;
		public float length;
	}

	/// <summary>Keeps its clips' states and the clip that plays; no clip moves anything.</summary>
	public class Animation : Behaviour
	{
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		public string playing;

		internal override void Cloned()
		{
			Dictionary<string, AnimationState> copy = new Dictionary<string, AnimationState>();
			foreach (KeyValuePair<string, AnimationState> kv in states)
				copy[kv.Key] = new AnimationState { time = kv.Value.time, speed = kv.Value.speed, length = kv.Value.length };
			states = copy;
		}

		public AnimationState this[string name] { get { AnimationState s; return states.TryGetValue(name, out s) ? s : null; } }
		public void AddClip(AnimationClip clip, string name) { states[name] = new AnimationState { length = clip.length }; }

		public bool Play(string name)
		{
			if (!states.ContainsKey(name)) return false;
			playing = name;
			return true;
		}

		public bool Play()
		{
			foreach (string name in states.Keys) return Play(name);
			return false;
		}

		public void Stop() { playing = null; }
	}

	public class AudioClip : Object
	{
		public float length;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;
		public float pitch = 1;
		bool playing = true;

		/// <summary>A source plays on being enabled, until it is paused.</summary>
		public bool isPlaying { get { return enabled && playing; } }
		public void Play() { playing = true; }
		public void Pause() { playing = false; }
	}

	public class Light : Behaviour
	{
		public float intensity = 1;
	}

	public class Material : Object
	{
		public Color color = Color.white;
		public Material(string name) { this.name = name; }
		public Material(Material source) { name = source.name; color = source.color; }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material sharedMaterial;
		bool ownMaterial;

		internal override void Cloned() { ownMaterial = false; }

		/// <summary>The first read gives the renderer its own copy of a shared material.</summary>
		public Material material
		{
			get
			{
				// The copy keeps the source's name; Unity's copy is renamed with (Instance) added.
				if (!ownMaterial && sharedMaterial != null) sharedMaterial = new Material(sharedMaterial);
				ownMaterial = true;
				return sharedMaterial;
			}
			set { sharedMaterial = value; ownMaterial = false; }
		}
	}

	public class TextMesh : Component
	{
		public string text = string.Empty;
	}

	public class ParticleEmitter : Component
	{
		public bool enabled = true;
		public bool emit = true;
		public Vector3 localVelocity;
		/// <summary>How many particles were emitted by Emit.</summary>
		public int emitted;
		public void Emit(int count) { emitted += count; }
	}

	public class ParticleAnimator : Component
	{
		public Color[] colorAnimation = new Color[5];
	}

	public static class RenderSettings
	{
		public static Color fogColor;
	}

	public class Texture : Object
	{
		public int width;
		public int height;
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
	}
}
