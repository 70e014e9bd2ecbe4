// Stand-in for the Unity engine (UnityEngine): objects, components and the transform hierarchy.
// Not the engine: a plain runtime that lets the game's code run here. Names, tags, layers, active
// state, components and parent/child positions do real, simple work; the lifecycle is in Engine.cs.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		string objectName;

		public string name
		{
			get { return this is Component c ? c.gameObject?.name : objectName; }
			set { if (this is Component c) c.gameObject.name = value; else objectName = value; }
		}

		public static bool operator ==(Object x, Object y)
		{
			bool xNull = x is null || x.destroyed, yNull = y is null || y.destroyed;
			if (xNull || yNull) return xNull && yNull;
			return ReferenceEquals(x, y);
		}

		public static bool operator !=(Object x, Object y) { return !(x == y); }

		public static implicit operator bool(Object exists) { return !(exists is null || exists.destroyed); }

		public override bool Equals(object other) { return ReferenceEquals(this, other); }

		public override int GetHashCode() { return base.GetHashCode(); }

		/// <summary>
		/// Gives the bare name here, unlike Unity, which appends the object's type in parentheses.
		/// </summary>
		public override string ToString() { return name; }

		public static void Destroy(Object obj) { Engine.Destroy(obj, 0f); }

		public static void Destroy(Object obj, float t) { Engine.Destroy(obj, t); }

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? (target as Component)?.gameObject;
			// Any object is marked kept here, even a child, unlike Unity, where DontDestroyOnLoad
			// works only on root objects or components on root objects.
			if (go != null) go.kept = true;
		}

		public static Object FindObjectOfType(Type type) { return Engine.FindObjectOfType(type); }

		public static Object Instantiate(Object original) { return Engine.Clone(original, null, null); }

		public static T Instantiate<T>(T original) where T : Object { return (T)Engine.Clone(original, null, null); }

		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			return (T)Engine.Clone(original, position, rotation);
		}

		internal Object ShallowCopy() { return (Object)MemberwiseClone(); }
	}

	public class Component : Object
	{
		internal GameObject owner;

		public GameObject gameObject { get { return owner; } }
		public Transform transform { get { return owner.transform; } }
		public string tag { get { return owner.tag; } }

		public T GetComponent<T>() { return owner.GetComponent<T>(); }
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;

		public bool enabled
		{
			get { return isEnabled; }
			set
			{
				if (isEnabled == value) return;
				isEnabled = value;
				if (this is MonoBehaviour mb && mb.awoken && owner.activeInHierarchy)
					Engine.Send(mb, value ? "OnEnable" : "OnDisable");
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;
		internal List<Engine.Repeat> repeats = new List<Engine.Repeat>();

		public Coroutine StartCoroutine(IEnumerator routine) { return Engine.StartCoroutine(this, routine); }

		public Coroutine StartCoroutine(string methodName) { return StartCoroutine(Engine.Send(this, methodName) as IEnumerator); }

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			repeats.Add(new Engine.Repeat { method = methodName, next = Time.time + time, rate = repeatRate });
		}

		public void CancelInvoke(string methodName) { repeats.RemoveAll(r => r.method == methodName); }
	}

	public class YieldInstruction { }

	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal object waitingOn;
		internal float until;
		internal bool done;
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class AsyncOperation : YieldInstruction { }

	[AttributeUsage(AttributeTargets.Field)]
	public class HideInInspector : Attribute { }

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool activeSelfValue = true, kept, placeholder, asset, clone;
		internal long serial;
		readonly Transform ownTransform;

		public string tag { get; set; } = "Untagged";
		public int layer { get; set; }
		public Transform transform { get { return ownTransform; } }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return activeSelfValue; } }

		public bool activeInHierarchy
		{
			get { return activeSelfValue && (ownTransform.parentTransform == null || ownTransform.parentTransform.gameObject.activeInHierarchy); }
		}

		public GameObject() : this("New Game Object") { }

		public GameObject(string name)
		{
			this.name = name;
			ownTransform = new Transform();
			ownTransform.owner = this;
			components.Add(ownTransform);
			Engine.Register(this);
		}

		public T AddComponent<T>() where T : Component { return (T)Engine.AddComponent(this, typeof(T)); }

		public Component AddComponent(Type type) { return Engine.AddComponent(this, type); }

		public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }

		public Component GetComponent(Type type)
		{
			foreach (Component c in components)
				if (type.IsInstanceOfType(c) && !c.destroyed) return c;
			// On a placeholder object, asking for a missing concrete component type adds one and
			// returns it, unlike Unity, where GetComponent returns null when the component is
			// absent.
			if (placeholder && typeof(Component).IsAssignableFrom(type) && !type.IsAbstract)
				return AddComponent(type);
			return null;
		}

		public T GetComponentInChildren<T>()
		{
			T[] all = GetComponentsInChildren<T>(false);
			return all.Length > 0 ? all[0] : default(T);
		}

		public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }

		public T[] GetComponentsInChildren<T>(bool includeInactive)
		{
			List<T> found = new List<T>();
			Collect(this, includeInactive, found);
			return found.ToArray();
		}

		static void Collect<T>(GameObject go, bool includeInactive, List<T> found)
		{
			if (!includeInactive && !go.activeInHierarchy) return;
			foreach (Component c in go.components)
				if (c is T t && !c.destroyed) found.Add(t);
			foreach (Transform child in go.transform.children.ToArray())
				Collect(child.gameObject, includeInactive, found);
		}

		public void SendMessage(string methodName, object value)
		{
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour mb) Engine.Send(mb, methodName, value);
		}

		public void SetActive(bool value)
		{
			if (activeSelfValue == value) return;
			bool before = activeInHierarchy;
			activeSelfValue = value;
			if (before != activeInHierarchy) Engine.ActiveChanged(this, !before);
		}

		public static GameObject Find(string name) { return Engine.Find(name); }
	}

	public class Transform : Component, IEnumerable
	{
		internal Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 localPosition { get; set; }
		public Quaternion localRotation { get; set; } = Quaternion.identity;
		public Vector3 localScale { get; set; } = Vector3.one;

		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.position + parentTransform.rotation * localPosition; }
			set { localPosition = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position); }
		}

		public Quaternion rotation
		{
			get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
			set { localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
		}

		internal Vector3 lossyScale
		{
			get { return parentTransform == null ? localScale : Vector3.Scale(parentTransform.lossyScale, localScale); }
		}

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 pos = position;
				Quaternion rot = rotation;
				bool before = gameObject.activeInHierarchy;
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
				// World position and rotation are restored, but localScale is left as it was, so
				// the world scale can change, unlike Unity's parent setter, which also adjusts
				// localScale to keep the world scale.
				position = pos;
				rotation = rot;
				if (before != gameObject.activeInHierarchy) Engine.ActiveChanged(gameObject, !before);
			}
		}

		public int childCount { get { return children.Count; } }

		public Transform GetChild(int index) { return children[index]; }

		public Transform Find(string n)
		{
			Transform t = this;
			foreach (string part in n.Split('/'))
			{
				t = t.children.Find(c => c.gameObject.name == part);
				if (t == null) return null;
			}
			return t;
		}

		public void Rotate(float xAngle, float yAngle, float zAngle) { localRotation = localRotation * Quaternion.Euler(xAngle, yAngle, zAngle); }

		public void RotateAround(Vector3 axis, float angle) { rotation = Quaternion.AngleAxis(angle * Mathf.Rad2Deg, axis) * rotation; }

		public void RotateAroundLocal(Vector3 axis, float angle) { localRotation = localRotation * Quaternion.AngleAxis(angle * Mathf.Rad2Deg, axis); }

		public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }
	}
}
