// Stand-in for the Unity engine (UnityEngine): the runtime that the host drives. It keeps the live
// objects, runs the lifecycle messages (Awake, OnEnable, Start, FixedUpdate, Update, OnDisable,
// OnDestroy), coroutines and InvokeRepeating in fixed 0.02 s frames, destroys at the end of a frame,
// and loads scenes by asking the host's scene table for their root objects. Objects of a scene are
// blank placeholders: a component added to one gets its Inspector fields filled with placeholders.
// A loaded prefab outlives scene loads, and its clones refer to their own copies of its parts.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float FrameTime = 0.02f;

		/// <summary>The host's scene table: builds the root objects of the named scene.</summary>
		public static Action<string> SceneBuilder = name => { };
		/// <summary>Scene names by build index, for OnLevelWasLoaded.</summary>
		public static List<string> SceneNames = new List<string>();
		/// <summary>What the program shows the player outside the screen (opened URLs, services).</summary>
		public static Action<string> Print = Console.WriteLine;
		public static bool DebugBuild, Verbose, Offline, QuitRequested;
		public static string DataFolder = ".";

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<Object> destroyQueue = new List<Object>();
		static readonly List<KeyValuePair<float, Object>> timedDestroys = new List<KeyValuePair<float, Object>>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static List<MonoBehaviour> pendingAwake;
		static string pendingLevel;
		static long serials;

		internal class Repeat { public string method; public float next, rate; }

		public static IEnumerable<GameObject> LiveObjects { get { return objects.Where(o => !o.destroyed && !o.asset); } }

		public static string LoadedLevel { get; private set; } = "";
		public static bool LoadingLevel { get { return pendingLevel != null; } }
		/// <summary>How many scenes have loaded so far.</summary>
		public static int LevelsLoaded { get; private set; }

		/// <summary>Loads the first scene and returns when its objects are awake.</summary>
		public static void Start(string firstScene) { LoadLevelNow(firstScene); }

		internal static void Register(GameObject go)
		{
			go.serial = ++serials;
			objects.Add(go);
		}

		internal static void RequestLevel(string name) { pendingLevel = name; }

		/// <summary>One fixed frame: Start, FixedUpdate, Update, invokes, coroutines, then end-of-frame work.</summary>
		public static void Frame()
		{
			Time.time += FrameTime;
			// As in Unity, a coroutine started during this frame goes on in the next one.
			Coroutine[] resumed = coroutines.ToArray();
			foreach (MonoBehaviour mb in Running())
				if (!mb.started)
				{
					mb.started = true;
					if (Send(mb, "Start") is IEnumerator routine) StartCoroutine(mb, routine);
				}
			// FixedUpdate is sent exactly once per frame here, just before Update. Unity runs it
			// on its own fixed timestep, so there it may run zero, one or several times in one
			// rendered frame.
			foreach (MonoBehaviour mb in Running()) if (mb.started) Send(mb, "FixedUpdate");
			foreach (MonoBehaviour mb in Running()) if (mb.started) Send(mb, "Update");
			foreach (MonoBehaviour mb in Running())
				foreach (Repeat r in mb.repeats.ToArray())
					if (Time.time >= r.next)
					{
						r.next += r.rate;
						Send(mb, r.method);
					}
			foreach (Coroutine c in resumed) Step(c);
			coroutines.RemoveAll(c => c.done);
			EndOfFrame();
			keysDown.Clear();
		}

		/// <summary>Destroys what was destroyed this frame and loads a requested scene.</summary>
		public static void EndOfFrame()
		{
			for (int i = timedDestroys.Count - 1; i >= 0; i--)
				if (timedDestroys[i].Key <= Time.time)
				{
					destroyQueue.Add(timedDestroys[i].Value);
					timedDestroys.RemoveAt(i);
				}
			while (destroyQueue.Count > 0)
			{
				Object o = destroyQueue[0];
				destroyQueue.RemoveAt(0);
				DestroyNow(o);
			}
			if (pendingLevel != null)
			{
				string level = pendingLevel;
				pendingLevel = null;
				LoadLevelNow(level);
			}
		}

		static IEnumerable<MonoBehaviour> Running()
		{
			foreach (GameObject go in objects.ToArray())
			{
				if (go.destroyed || go.asset || !go.activeInHierarchy) continue;
				foreach (Component c in go.components.ToArray())
					if (c is MonoBehaviour mb && mb.awoken && mb.enabled && !mb.destroyed && go.activeInHierarchy) yield return mb;
			}
		}

		static void LoadLevelNow(string name)
		{
			foreach (GameObject go in objects.ToArray())
				if (!go.destroyed && !go.asset && !IsKept(go)) DestroyNow(go);
			objects.RemoveAll(o => o.destroyed);
			foreach (Coroutine c in coroutines) if (c.owner.destroyed) c.done = true;
			coroutines.RemoveAll(c => c.done);
			LoadedLevel = name;
			LevelsLoaded++;
			pendingAwake = new List<MonoBehaviour>();
			try { SceneBuilder(name); }
			finally
			{
				List<MonoBehaviour> awake = pendingAwake;
				pendingAwake = null;
				foreach (MonoBehaviour mb in awake) if (!mb.destroyed && mb.gameObject.activeInHierarchy) Wake(mb);
			}
			int index = SceneNames.IndexOf(name);
			foreach (MonoBehaviour mb in Running().ToArray()) Send(mb, "OnLevelWasLoaded", index);
		}

		static bool IsKept(GameObject go)
		{
			for (Transform t = go.transform; t != null; t = t.parentTransform) if (t.gameObject.kept) return true;
			return false;
		}

		internal static Component AddComponent(GameObject go, Type type)
		{
			Component c = (Component)Activator.CreateInstance(type, true);
			c.owner = go;
			go.components.Add(c);
			if (go.placeholder) Fill(c, new HashSet<Type>());
			if (c is MonoBehaviour mb && !go.asset && go.activeInHierarchy)
			{
				if (pendingAwake != null) pendingAwake.Add(mb);
				else Wake(mb);
			}
			return c;
		}

		static void Wake(MonoBehaviour mb)
		{
			if (!mb.awoken)
			{
				mb.awoken = true;
				Send(mb, "Awake");
			}
			if (mb.enabled && !mb.destroyed && mb.gameObject.activeInHierarchy) Send(mb, "OnEnable");
		}

		internal static void ActiveChanged(GameObject go, bool nowActive)
		{
			if (go.asset) return;
			foreach (Component c in go.components.ToArray())
				if (c is MonoBehaviour mb && !mb.destroyed)
				{
					if (nowActive)
					{
						if (pendingAwake != null) pendingAwake.Add(mb);
						else Wake(mb);
					}
					else if (mb.awoken)
					{
						if (mb.enabled) Send(mb, "OnDisable");
						foreach (Coroutine co in coroutines) if (co.owner == mb) co.done = true;
					}
				}
			foreach (Transform child in go.transform.children.ToArray())
				if (child.gameObject.activeSelf) ActiveChanged(child.gameObject, nowActive);
		}

		/// <summary>A new blank object of the current scene, standing in for one the scene would hold.</summary>
		public static GameObject Placeholder(string name, Transform parent = null)
		{
			GameObject go = new GameObject(name);
			go.placeholder = true;
			if (parent != null)
			{
				go.asset = parent.gameObject.asset;
				go.transform.parent = parent;
			}
			return go;
		}

		/// <summary>Fills each Inspector field that is unset with a placeholder named after the field.</summary>
		static void Fill(Component c, HashSet<Type> filling)
		{
			Type type = c.GetType();
			if (!filling.Add(type)) return;
			for (Type t = type; t != null && t.Assembly != typeof(Engine).Assembly; t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
				{
					if (f.IsInitOnly || f.IsDefined(typeof(HideInInspector), false)) continue;
					Type ft = f.FieldType;
					object value = f.GetValue(c);
					if (ft.IsArray && IsSceneType(ft.GetElementType()))
					{
						Array array = (Array)value ?? Array.CreateInstance(ft.GetElementType(), 0);
						for (int i = 0; i < array.Length; i++)
							if (array.GetValue(i) == null) array.SetValue(FieldObject(c, f.Name + i, ft.GetElementType(), filling), i);
						f.SetValue(c, array);
					}
					else if (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>) && IsSceneType(ft.GetGenericArguments()[0]))
					{
						if (value == null) f.SetValue(c, Activator.CreateInstance(ft));
					}
					else if (IsSceneType(ft) && (value == null || !(Object)value))
					{
						if (!filling.Contains(ft)) f.SetValue(c, FieldObject(c, f.Name, ft, filling));
					}
				}
			filling.Remove(type);
		}

		static bool IsSceneType(Type t)
		{
			return t == typeof(GameObject) || (typeof(Component).IsAssignableFrom(t) && !t.IsAbstract);
		}

		static object FieldObject(Component owner, string name, Type type, HashSet<Type> filling)
		{
			GameObject go = Placeholder(name, owner.transform);
			if (type == typeof(GameObject)) return go;
			if (type == typeof(Transform)) return go.transform;
			Component c = (Component)Activator.CreateInstance(type, true);
			c.owner = go;
			go.components.Add(c);
			Fill(c, filling);
			if (c is MonoBehaviour mb && !go.asset)
			{
				if (pendingAwake != null) pendingAwake.Add(mb);
				else Wake(mb);
			}
			return c;
		}

		/// <summary>Finds a live object by name, or gives the placeholder the scene would hold.</summary>
		internal static GameObject Find(string name)
		{
			GameObject found = objects.FirstOrDefault(o => !o.destroyed && !o.asset && o.name == name && o.activeInHierarchy)
				?? objects.FirstOrDefault(o => !o.destroyed && !o.asset && o.name == name);
			return found ?? Placeholder(name);
		}

		internal static Object FindObjectOfType(Type type)
		{
			foreach (GameObject go in objects)
				if (!go.destroyed && !go.asset && go.activeInHierarchy)
					foreach (Component c in go.components)
						if (type.IsInstanceOfType(c) && !c.destroyed) return c;
			return null;
		}

		/// <summary>Instantiate: a clone of the object with clones of its components and children.</summary>
		internal static Object Clone(Object original, Vector3? position, Quaternion? rotation)
		{
			GameObject source = original as GameObject ?? (original as Component)?.gameObject;
			if (source == null) return original;
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			List<MonoBehaviour> outer = pendingAwake;
			pendingAwake = new List<MonoBehaviour>();
			GameObject copy = CloneTree(source, map);
			copy.name = source.name + "(Clone)";
			copy.clone = true;
			foreach (Object o in map.Values)
				if (o is Component c && !(c is Transform))
					foreach (FieldInfo f in AllFields(c.GetType()))
						f.SetValue(c, Remap(f.GetValue(c), map));
			if (position.HasValue) copy.transform.position = position.Value;
			if (rotation.HasValue) copy.transform.rotation = rotation.Value;
			List<MonoBehaviour> awake = pendingAwake;
			pendingAwake = outer;
			foreach (MonoBehaviour mb in awake)
			{
				if (outer != null) outer.Add(mb);
				else if (!mb.destroyed && mb.gameObject.activeInHierarchy) Wake(mb);
			}
			return original is Component ? map[original] : copy;
		}

		static GameObject CloneTree(GameObject source, Dictionary<Object, Object> map)
		{
			GameObject copy = new GameObject(source.name);
			map[source] = copy;
			map[source.transform] = copy.transform;
			copy.tag = source.tag;
			copy.layer = source.layer;
			copy.placeholder = source.placeholder;
			copy.activeSelfValue = source.activeSelfValue;
			copy.transform.localPosition = source.transform.localPosition;
			copy.transform.localRotation = source.transform.localRotation;
			copy.transform.localScale = source.transform.localScale;
			foreach (Component c in source.components)
			{
				if (c is Transform || c.destroyed) continue;
				Component cc = (Component)c.ShallowCopy();
				cc.owner = copy;
				if (cc is MonoBehaviour mb)
				{
					mb.awoken = mb.started = false;
					mb.repeats = new List<Repeat>();
					pendingAwake.Add(mb);
				}
				copy.components.Add(cc);
				map[c] = cc;
			}
			foreach (Transform child in source.transform.children)
			{
				GameObject childCopy = CloneTree(child.gameObject, map);
				childCopy.transform.parentTransform = copy.transform;
				copy.transform.children.Add(childCopy.transform);
			}
			return copy;
		}

		/// <summary>Fields that hold objects, or arrays or lists of them, declared by the component's own
		/// class and the plug-in classes under it, not the engine's.</summary>
		static IEnumerable<FieldInfo> AllFields(Type type)
		{
			for (Type t = type; t != null && t.Namespace != typeof(Engine).Namespace; t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					Type item = f.FieldType.IsArray ? f.FieldType.GetElementType()
						: f.FieldType.IsGenericType && f.FieldType.GetGenericTypeDefinition() == typeof(List<>) ? f.FieldType.GetGenericArguments()[0] : f.FieldType;
					if (typeof(Object).IsAssignableFrom(item)) yield return f;
				}
		}

		/// <summary>A clone's reference to an object of the cloned tree points at its copy; arrays and lists are copied.</summary>
		static object Remap(object value, Dictionary<Object, Object> map)
		{
			if (value is Object o) return map.TryGetValue(o, out Object mapped) ? mapped : o;
			if (value is Array array)
			{
				Array copy = (Array)array.Clone();
				for (int i = 0; i < copy.Length; i++) copy.SetValue(Remap(array.GetValue(i), map), i);
				return copy;
			}
			if (value is IList list)
			{
				IList copy = (IList)Activator.CreateInstance(value.GetType());
				foreach (object item in list) copy.Add(Remap(item, map));
				return copy;
			}
			return value;
		}

		internal static void Destroy(Object obj, float t)
		{
			if (obj is null || obj.destroyed) return;
			if (t > 0) timedDestroys.Add(new KeyValuePair<float, Object>(Time.time + t, obj));
			else if (!destroyQueue.Contains(obj)) destroyQueue.Add(obj);
		}

		static void DestroyNow(Object obj)
		{
			if (obj.destroyed) return;
			if (obj is GameObject go)
			{
				foreach (Transform child in go.transform.children.ToArray()) DestroyNow(child.gameObject);
				foreach (Component c in go.components.ToArray()) DestroyNow(c);
				go.transform.parentTransform?.children.Remove(go.transform);
				go.destroyed = true;
				objects.Remove(go);
			}
			else if (obj is Component c)
			{
				if (c is MonoBehaviour mb && mb.awoken)
				{
					if (mb.enabled && c.gameObject.activeInHierarchy) Send(mb, "OnDisable");
					Send(mb, "OnDestroy");
					foreach (Coroutine co in coroutines) if (co.owner == mb) co.done = true;
				}
				c.destroyed = true;
				c.gameObject.components.Remove(c);
			}
			else obj.destroyed = true;
		}

		/// <summary>Sends a message by name, as Unity does: a missing method is skipped, an exception is logged.</summary>
		public static object Send(MonoBehaviour target, string method, object arg = null)
		{
			MethodInfo m = FindMethod(target.GetType(), method);
			if (m == null) return null;
			object[] args = m.GetParameters().Length == 0 ? null : new[] { arg };
			try { return m.Invoke(target, args); }
			catch (TargetInvocationException e)
			{
				Debug.LogException(e.InnerException);
				return null;
			}
		}

		/// <summary>Sends a message to every live behaviour (pause, quit).</summary>
		public static void Broadcast(string method, object arg = null)
		{
			foreach (GameObject go in objects.ToArray())
				if (!go.destroyed && !go.asset)
					foreach (Component c in go.components.ToArray())
						if (c is MonoBehaviour mb && mb.awoken && !mb.destroyed) Send(mb, method, arg);
		}

		static MethodInfo FindMethod(Type type, string name)
		{
			if (methods.TryGetValue((type, name), out MethodInfo found)) return found;
			for (Type t = type; t != null && found == null; t = t.BaseType)
				found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(m => m.Name == name && m.GetParameters().Length <= 1);
			methods[(type, name)] = found;
			return found;
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine c = new Coroutine { owner = owner };
			if (routine == null)
			{
				c.done = true;
				return c;
			}
			c.stack.Push(routine);
			coroutines.Add(c);
			Step(c);
			return c;
		}

		static void Step(Coroutine c)
		{
			if (c.done) return;
			if (c.owner.destroyed)
			{
				c.done = true;
				return;
			}
			if (c.waitingOn is WaitForSeconds && Time.time < c.until) return;
			if (c.waitingOn is Coroutine inner && !inner.done) return;
			if (c.waitingOn is WWW www && !www.isDone) return;
			c.waitingOn = null;
			while (c.stack.Count > 0)
			{
				IEnumerator top = c.stack.Peek();
				bool more;
				try { more = top.MoveNext(); }
				catch (Exception e)
				{
					Debug.LogException(e);
					more = false;
				}
				if (!more)
				{
					c.stack.Pop();
					continue;
				}
				object current = top.Current;
				if (current is IEnumerator nested)
				{
					c.stack.Push(nested);
					continue;
				}
				c.waitingOn = current;
				if (current is WaitForSeconds w) c.until = Time.time + w.seconds;
				return;
			}
			c.done = true;
		}
	}

	public static class Time
	{
		/// <summary>
		/// Time.time grows by FrameTime on each Frame call, not with the wall clock as in Unity.
		/// After 50 frames it reads about 1 second, however long those frames really took.
		/// </summary>
		public static float time { get; internal set; }
		/// <summary>
		/// Fixed at 0.02 here. Unity gives the real duration of the last frame.
		/// </summary>
		public static float deltaTime { get { return Engine.FrameTime; } }
	}

	public enum LogType { Error, Assert, Warning, Log, Exception }

	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	public sealed class Application
	{
		public delegate void LogCallback(string condition, string stackTrace, LogType type);

		internal static LogCallback logHandler;

		/// <summary>
		/// Only NotReachable or local-area network are ever given here, chosen by Engine.Offline.
		/// Unity reports the device's actual connection, carrier data included.
		/// </summary>
		public static NetworkReachability internetReachability
		{
			get { return Engine.Offline ? NetworkReachability.NotReachable : NetworkReachability.ReachableViaLocalAreaNetwork; }
		}

		public static bool isLoadingLevel { get { return Engine.LoadingLevel; } }
		public static string loadedLevelName { get { return Engine.LoadedLevel; } }

		public static void LoadLevel(string name) { Engine.RequestLevel(name); }

		/// <summary>
		/// Only prints the URL, while Unity hands it to the device to open.
		/// </summary>
		public static void OpenURL(string url) { Engine.Print("open URL: " + url); }

		/// <summary>
		/// Only sets QuitRequested for the host to act on, while Unity closes the application.
		/// </summary>
		public static void Quit() { Engine.QuitRequested = true; }

		public static void RegisterLogCallback(LogCallback handler) { logHandler = handler; }
	}

	public static class Debug
	{
		public static bool isDebugBuild { get { return Engine.DebugBuild; } }

		public static void Log(object message) { Write(message, LogType.Log); }

		public static void LogWarning(object message) { Write(message, LogType.Warning); }

		public static void LogError(object message) { Write(message, LogType.Error); }

		public static void LogException(Exception exception) { Write(exception, LogType.Exception); }

		/// <summary>As Unity logs: an exception's condition is its type and message, its stack the trace.</summary>
		static void Write(object message, LogType type)
		{
			Exception e = message as Exception;
			string text = e != null ? e.GetType().Name + ": " + e.Message : message == null ? "Null" : message.ToString();
			// The console gets a line only for exceptions or when Verbose is set, though the log
			// callback below still receives every message. Unity writes every log, warning and
			// error to its player log.
			if (Engine.Verbose || e != null) Console.Error.WriteLine(type + ": " + (e != null ? e.ToString() : text));
			try { Application.logHandler?.Invoke(text, e != null ? e.StackTrace : Environment.StackTrace, type); }
			catch (Exception failure) { Console.Error.WriteLine("Exception in the log callback: " + failure); }
		}
	}

	/// <summary>
	/// Only Escape is defined here, whereas Unity's KeyCode has a value for every key and mouse or
	/// joystick button.
	/// </summary>
	public enum KeyCode { Escape }

	/// <summary>The pointer is where the host's last tap put it; keys are down for the frame the host presses them.</summary>
	public static class Input
	{
		public static Vector3 mousePosition { get; set; }
		public static bool multiTouchEnabled { get; set; }

		public static bool GetKeyDown(KeyCode key) { return Engine.keysDown.Contains(key); }

		public static void PressKey(KeyCode key) { Engine.keysDown.Add(key); }
	}

	public static class SystemInfo
	{
		public static string operatingSystem { get { return Environment.OSVersion.ToString(); } }
		/// <summary>
		/// Gives the machine name, unlike Unity, which gives an identifier unique to the device.
		/// </summary>
		public static string deviceUniqueIdentifier { get { return Environment.MachineName; } }
	}

	public static class StackTraceUtility
	{
		public static string ExtractStackTrace() { return Environment.StackTrace; }
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name { get; internal set; }
	}

	public class SceneManager
	{
		public static Scene GetActiveScene() { return new Scene { name = Engine.LoadedLevel }; }
	}
}
