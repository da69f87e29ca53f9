// Stand-in for the Unity engine's core (namespace UnityEngine): objects, components, the scene tree and
// the frame loop. Unity itself cannot be had here; this is a plain model of the parts that the game's
// scripts call, which the start program (example/) drives through EngineHost as Unity would.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }
		internal bool destroyed;

		internal virtual bool Alive { get { return !destroyed; } }

		public static implicit operator bool(Object obj) { return !ReferenceEquals(obj, null) && obj.Alive; }

		/// <summary>Copies a GameObject with its children and components, places it and wakes it.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = ((GameObject)original).Clone();
			copy.SetRoot(true);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			EngineHost.Wake(copy);
			return copy;
		}

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void Destroy(Object obj) { EngineHost.pendingDestroy.Add(obj); }

		public static T[] FindObjectsOfType<T>() where T : Component
		{
			return EngineHost.SceneObjects().Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<T>()).ToArray();
		}

		public override string ToString() { return name; }
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component>();
		private bool active = true;
		internal bool sceneRoot;

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			SetRoot(true);
		}

		internal void SetRoot(bool root)
		{
			if (root == sceneRoot) return;
			sceneRoot = root;
			if (root) EngineHost.roots.Add(this); else EngineHost.roots.Remove(this);
		}

		public bool activeSelf { get { return active; } }

		public bool activeInHierarchy
		{
			get { return active && !destroyed && (transform.parent == null ? sceneRoot : transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			bool was = activeInHierarchy;
			active = value;
			if (!was && activeInHierarchy) EngineHost.Wake(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			if (activeInHierarchy) EngineHost.Wake(this);
			return component;
		}

		public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }
		public T[] GetComponents<T>() { return components.OfType<T>().ToArray(); }

		/// <summary>Itself, then its children depth first; active objects only.</summary>
		public T GetComponentInChildren<T>()
		{
			if (!activeInHierarchy) return default(T);
			T own = GetComponent<T>();
			if (own != null) return own;
			foreach (Transform child in transform.children)
			{
				T found = child.gameObject.GetComponentInChildren<T>();
				if (found != null) return found;
			}
			return default(T);
		}

		/// <summary>Calls the named method, public or private, on each of its scripts that has it.</summary>
		public void SendMessage(string methodName, object value = null)
		{
			foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToList())
				EngineHost.Call(script, methodName, value);
		}

		public static GameObject Find(string name)
		{
			return EngineHost.SceneObjects().FirstOrDefault(g => g.name == name && g.activeInHierarchy);
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			return EngineHost.SceneObjects().FirstOrDefault(g => g.tag == tag && g.activeInHierarchy);
		}

		internal GameObject Clone()
		{
			GameObject copy = new GameObject(name.EndsWith("(Clone)") ? name : name + "(Clone)") { tag = tag, active = active };
			copy.SetRoot(false);
			copy.transform.localPosition = transform.localPosition;
			copy.transform.rotation = transform.rotation;
			copy.transform.localScale = transform.localScale;
			foreach (Component component in components.Where(c => !(c is Transform)))
				copy.components.Add(component.CloneTo(copy));
			foreach (Transform child in transform.children)
			{
				GameObject childCopy = child.gameObject.Clone();
				childCopy.name = child.gameObject.name;
				childCopy.transform.SetParent(copy.transform, false);
			}
			return copy;
		}

		internal void MarkDestroyed()
		{
			destroyed = true;
			foreach (Component component in components) component.destroyed = true;
			foreach (Transform child in transform.children) child.gameObject.MarkDestroyed();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }

		internal override bool Alive { get { return !destroyed && (gameObject == null || !gameObject.destroyed); } }

		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
		public T GetComponentInChildren<T>() { return gameObject.GetComponentInChildren<T>(); }

		internal Component CloneTo(GameObject owner)
		{
			Component copy = (Component)MemberwiseClone();
			copy.gameObject = owner;
			if (copy is MonoBehaviour script) { script.awoken = false; script.started = false; }
			return copy;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;
		internal bool started;

		/// <summary>Calls the named method after that much game time.</summary>
		public void Invoke(string methodName, float time)
		{
			EngineHost.invokes.Add(new EngineHost.Invocation { target = this, method = methodName, due = EngineHost.time + time });
		}

		public static void print(object message) { Debug.Log(message); }
	}

	public class Transform : Component
	{
		private Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		public Transform parent
		{
			get { return parentTransform; }
			set { SetParent(value, true); }
		}

		public void SetParent(Transform newParent, bool worldPositionStays)
		{
			Vector3 world = position;
			if (parentTransform != null) parentTransform.children.Remove(this);
			parentTransform = newParent;
			if (newParent != null) newParent.children.Add(this);
			gameObject.SetRoot(newParent == null);
			if (worldPositionStays) position = world;
			if (gameObject.activeInHierarchy) EngineHost.Wake(gameObject);
		}

		public int childCount { get { return children.Count; } }

		public Transform GetChild(int index) { return children[index]; }

		/// <summary>A direct child by name, or a path "a/b"; inactive children too.</summary>
		public Transform Find(string path)
		{
			Transform current = this;
			foreach (string part in path.Split('/'))
			{
				current = current.children.FirstOrDefault(c => c.gameObject.name == part);
				if (current == null) return null;
			}
			return current;
		}

		public Transform FindChild(string path) { return Find(path); }

		public void LookAt(Transform target) { LookAt(target.position); }

		public void LookAt(Vector3 worldPosition)
		{
			Vector3 direction = worldPosition - position;
			if (direction.magnitude > 1e-5f) rotation = Quaternion.LookRotation(direction);
		}

		/// <summary>Moves along its own facing.</summary>
		public void Translate(Vector3 translation) { position = position + rotation * translation; }
	}

	/// <summary>
	/// Unity's own part, which the start program and the tests drive: the build's scenes, frames, keys
	/// and the GUI slider. Not a Unity API.
	/// </summary>
	public static class EngineHost
	{
		internal class Invocation { public MonoBehaviour target; public string method; public float due; }

		internal static readonly List<GameObject> roots = new List<GameObject>();
		internal static readonly List<Object> pendingDestroy = new List<Object>();
		internal static readonly List<Invocation> invokes = new List<Invocation>();
		private static readonly List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>>();
		private static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		private static int pendingLevel = -1;
		private static float pendingAt;
		internal static float time;
		internal static float deltaTime;
		internal static KeyCode? keyUp;

		/// <summary>Where Debug.Log, OpenURL and scene loads are printed.</summary>
		public static TextWriter Out = Console.Out;
		/// <summary>The value the player dragged the GUI slider to, until the next HorizontalSlider reads it.</summary>
		public static float? SliderDrag;
		public static bool Quitting { get; internal set; }

		/// <summary>Forgets the scenes, objects and timers (for a new start).</summary>
		public static void Reset()
		{
			ClearScene();
			scenes.Clear();
			time = 0; keyUp = null; SliderDrag = null; Quitting = false;
		}

		private static void ClearScene()
		{
			foreach (GameObject root in roots.ToList()) root.MarkDestroyed();
			roots.Clear(); pendingDestroy.Clear(); invokes.Clear();
			pendingLevel = -1;
		}

		/// <summary>Registers the build's next scene with the code that builds its objects.</summary>
		public static void AddScene(string name, Action build) { scenes.Add(new KeyValuePair<string, Action>(name, build)); }

		internal static int SceneIndex(string name) { return scenes.FindIndex(s => s.Key == name); }

		internal static void ScheduleLoad(int index, float delay)
		{
			pendingLevel = index;
			pendingAt = time + delay;
		}

		/// <summary>Loads a scene now: the old objects go, the new ones are built, then every Awake runs.</summary>
		public static void LoadScene(int index)
		{
			ClearScene();
			Application.loadedLevel = index;
			Application.loadedLevelName = scenes[index].Key;
			building = true;
			try { scenes[index].Value(); } finally { building = false; }
			Out.WriteLine("Scene loaded: " + scenes[index].Key);
			// Every Awake of the new scene runs once all of it stands.
			foreach (GameObject root in roots.ToList()) Wake(root);
		}

		/// <summary>Keeps a built object out of the scene, as a prefab: no Find sees it and it gets no Awake.</summary>
		public static GameObject Prefab(GameObject gameObject)
		{
			gameObject.SetRoot(false);
			return gameObject;
		}

		public static void PressKeyUp(KeyCode key) { keyUp = key; }

		/// <summary>Every object of the scene, depth first, active or not.</summary>
		public static IEnumerable<GameObject> SceneObjects()
		{
			foreach (GameObject root in roots.ToList())
				foreach (GameObject gameObject in Subtree(root)) yield return gameObject;
		}

		public static IEnumerable<GameObject> Subtree(GameObject gameObject)
		{
			yield return gameObject;
			foreach (Transform child in gameObject.transform.children.ToList())
				foreach (GameObject below in Subtree(child.gameObject)) yield return below;
		}

		private static bool building;

		internal static void Wake(GameObject gameObject)
		{
			if (building) return;
			foreach (MonoBehaviour script in Subtree(gameObject).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList())
			{
				if (script.awoken || !script.gameObject.activeInHierarchy) continue;
				script.awoken = true;
				Call(script, "Awake");
			}
		}

		/// <summary>One frame: pending Starts, then Update and OnGUI, timers, destroys and a due scene load.</summary>
		public static void Step(float dt)
		{
			deltaTime = dt;
			List<MonoBehaviour> scripts = SceneObjects().SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
			foreach (MonoBehaviour script in scripts)
				if (Runs(script) && !script.started) { script.started = true; Call(script, "Start"); }
			foreach (MonoBehaviour script in scripts)
				if (Runs(script) && script.started) Call(script, "Update");
			foreach (MonoBehaviour script in scripts)
				if (Runs(script) && script.started) Call(script, "OnGUI");
			time += dt;
			foreach (Invocation due in invokes.Where(i => i.due <= time + 1e-4f).OrderBy(i => i.due).ToList())
			{
				invokes.Remove(due);
				if (due.target) Call(due.target, due.method);
			}
			keyUp = null;
			foreach (Object obj in pendingDestroy.ToList())
			{
				if (obj is GameObject gameObject)
				{
					if (gameObject.transform.parent != null) gameObject.transform.parent.children.Remove(gameObject.transform);
					gameObject.SetRoot(false);
					gameObject.MarkDestroyed();
				}
				else obj.destroyed = true;
			}
			pendingDestroy.Clear();
			if (pendingLevel >= 0 && time >= pendingAt - 1e-4f) LoadScene(pendingLevel);
		}

		/// <summary>Runs frames of dt for that much game time.</summary>
		public static void Run(float seconds, float dt = 1f / 30f)
		{
			for (float t = 0; t < seconds - 1e-4f && !Quitting; t += dt) Step(dt);
		}

		private static bool Runs(MonoBehaviour script)
		{
			return script && script.enabled && script.gameObject.activeInHierarchy;
		}

		/// <summary>Calls a script's method by name, public or private, with one argument or none.</summary>
		public static void Call(MonoBehaviour script, string methodName, object value = null)
		{
			MethodInfo method = FindMethod(script.GetType(), methodName);
			if (method == null) return;
			try
			{
				method.Invoke(script, method.GetParameters().Length == 0 ? null : new[] { value });
			}
			catch (TargetInvocationException e)
			{
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
		}

		private static MethodInfo FindMethod(Type type, string methodName)
		{
			if (methods.TryGetValue((type, methodName), out MethodInfo found)) return found;
			for (Type t = type; t != null && found == null; t = t.BaseType)
				found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length <= 1);
			methods[(type, methodName)] = found;
			return found;
		}
	}
}
