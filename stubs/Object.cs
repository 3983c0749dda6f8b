// Stand-in for the Unity 4.6 engine's object model (UnityEngine namespace): Object with Unity's null,
// GameObject, Component, Behaviour, MonoBehaviour, Transform and RectTransform. Written from the scripts' calls;
// the engine stand-in (Engine.cs) runs them as Unity does.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		static int count;
		string objName = "";
		internal bool destroyed;
		internal int id = ++count;

		public string name { get { return objName; } set { objName = value; } }

		static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }
		public static bool operator ==(Object a, Object b)
		{
			if (IsNull(a) || IsNull(b)) return IsNull(a) && IsNull(b);
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		/// <summary>
		/// Compares references only, so a destroyed object is == null here but does not
		/// Equals(null); Unity's Equals applies the same destroyed-is-null rule as ==.
		/// </summary>
		public override bool Equals(object other) { return ReferenceEquals(this, other); }
		public override int GetHashCode() { return id; }

		internal Object Clone() { Object o = (Object)MemberwiseClone(); o.id = ++count; return o; }

		public static void Destroy(Object obj) { Engine.Destroy(obj); }

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject go = original is Component c ? c.gameObject : (GameObject)original;
			GameObject copy = Engine.Instantiate(go, position, rotation);
			return original is Component ? copy.GetComponent(original.GetType()) : copy;
		}
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		internal bool activeSelfField = true;
		internal bool inWorld;
		internal readonly List<Component> components = new List<Component>();
		Transform tr;

		public GameObject(string name) : this(name, new Type[0]) { }
		public GameObject(string name, params Type[] types)
		{
			this.name = name;
			tr = Array.IndexOf(types, typeof(RectTransform)) >= 0 ? new RectTransform() : new Transform();
			Attach(tr);
			Engine.Register(this);
			foreach (Type t in types) if (t != typeof(RectTransform)) AddComponent(t);
		}

		public Transform transform { get { return tr; } }
		public GameObject gameObject { get { return this; } }
		public bool activeInHierarchy { get { return activeSelfField && (tr.parentField == null || tr.parentField.gameObject.activeInHierarchy); } }

		public void SetActive(bool value)
		{
			if (activeSelfField == value) return;
			activeSelfField = value;
			if (value) Engine.Activated(this);
		}

		internal void Attach(Component c) { c.gameObject = this; components.Add(c); }

		public Component AddComponent(Type t)
		{
			Component c = (Component)Activator.CreateInstance(t);
			Attach(c);
			Engine.Serialize(c);
			Engine.Added(c);
			return c;
		}
		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component GetComponent(Type t)
		{
			foreach (Component c in components) if (!c.destroyed && t.IsInstanceOfType(c)) return c;
			return null;
		}
		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }
		public Component GetComponent(string type)
		{
			foreach (Component c in components) if (!c.destroyed && c.GetType().Name == type) return c;
			return null;
		}
		public Component[] GetComponents(Type t)
		{
			return components.FindAll(c => !c.destroyed && t.IsInstanceOfType(c)).ToArray();
		}

		public void SendMessage(string methodName) { Engine.Send(this, methodName); }

		/// <summary>
		/// Matches the whole name only; Unity reads a name containing '/' as a path through the
		/// hierarchy.
		/// </summary>
		public static GameObject Find(string name)
		{
			foreach (GameObject go in Engine.world) if (go.name == name && !go.destroyed && go.activeInHierarchy) return go;
			return null;
		}
		/// <summary>
		/// A tag no object carries gives an empty array here, with no check that the tag is
		/// defined; Unity throws for an undefined tag.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Engine.world.FindAll(go => go.tag == tag && !go.destroyed && go.activeInHierarchy).ToArray();
		}

		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Light light { get { return GetComponent<Light>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		internal bool awoken, started;

		public Component GetComponent(Type t) { return gameObject.GetComponent(t); }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
		public Component GetComponent(string type) { return gameObject.GetComponent(type); }
		public Component[] GetComponents(Type t) { return gameObject.GetComponents(t); }

		public Renderer renderer { get { return gameObject.renderer; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public Light light { get { return gameObject.light; } }
		public Camera camera { get { return gameObject.camera; } }
		public Animation animation { get { return gameObject.animation; } }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
		public ParticleEmitter particleEmitter { get { return GetComponent<ParticleEmitter>(); } }
		public ParticleSystem particleSystem { get { return GetComponent<ParticleSystem>(); } }
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// A plain field here, so changing it calls nothing; Unity runs OnEnable or OnDisable when
		/// enabled changes on an active object.
		/// </summary>
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public void Invoke(string methodName, float time) { Engine.AddInvoke(this, methodName, time, -1); }
		public void InvokeRepeating(string methodName, float time, float repeatRate) { Engine.AddInvoke(this, methodName, time, repeatRate); }
		public void CancelInvoke() { Engine.CancelInvokes(this); }
		public void StartCoroutine(IEnumerator routine) { Engine.StartCoroutine(this, routine); }
		public static void print(object message) { Debug.Log(message); }
	}

	// rotation is each transform's own; a child keeps its offset from its parent's position
	public class Transform : Component
	{
		internal Transform parentField;
		internal readonly List<Transform> children = new List<Transform>();
		Vector3 localPos;
		Quaternion rot = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		public Vector3 position
		{
			get { return parentField == null ? localPos : parentField.position + localPos; }
			set { localPos = parentField == null ? value : value - parentField.position; }
		}
		public Vector3 localPosition { get { return localPos; } set { localPos = value; } }
		public Quaternion rotation { get { return rot; } set { rot = value; } }
		public Vector3 eulerAngles { get { return rot.eulerAngles; } set { rot = Quaternion.Euler(value); } }
		public Vector3 forward { get { return rot * Vector3.forward; } }

		public Transform parent
		{
			get { return parentField; }
			set
			{
				Vector3 world = position;
				if (parentField != null) parentField.children.Remove(this);
				parentField = value;
				if (value != null) value.children.Add(this);
				position = world;
			}
		}

		public void LookAt(Vector3 worldPosition) { rot = Quaternion.LookRotation(worldPosition - position); }
	}

	public class RectTransform : Transform { }
}
