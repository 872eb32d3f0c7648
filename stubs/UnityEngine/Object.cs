// Stand-in for the Unity engine: objects, game objects, components and scripts, as far as the
// game's scripts, the example and the tests use them. Not the real engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public virtual string name { get; set; }

		static bool alive(Object o) { return (object)o != null && !o.destroyed; }

		// A destroyed object compares equal to null and tests false, as the scripts expect.
		public static bool operator ==(Object a, Object b) { return alive(a) || alive(b) ? ReferenceEquals(a, b) : true; }
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return alive(o); }
		public override bool Equals(object o) { return o is Object other ? this == other : o == null && !alive(this); }
		public override int GetHashCode() { return base.GetHashCode(); }

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			// Only a GameObject can be copied here, and a component passed in fails the cast;
			// Unity clones that component's whole object and returns the copied component.
			GameObject copy = GameObject.copy((GameObject)original, true);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			// The copy is always activated, unlike Unity, where a copy keeps the original's active
			// state.
			copy.SetActive(true);
			return copy;
		}

		public static void Destroy(Object obj) { Destroy(obj, 0f); }

		public static void Destroy(Object obj, float t) { Engine.doom(obj, t); }

		public static Object[] FindObjectsOfType(Type type)
		{
			List<Object> found = new List<Object>();
			foreach (GameObject g in Engine.objects.ToList())
				if (g.activeInHierarchy) {
					if (type.IsInstanceOfType(g)) found.Add(g);
					found.AddRange(g.components.Where(c => type.IsInstanceOfType(c)));
				}
			Array result = Array.CreateInstance(type, found.Count);
			for (int i = 0; i < found.Count; i++) result.SetValue(found[i], i);
			return (Object[])result;
		}
	}

	public sealed class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		internal bool active = true;
		readonly Transform _transform;

		public GameObject(string name)
		{
			this.name = name;
			_transform = new Transform();
			attach(_transform);
			Engine.objects.Add(this);
		}

		public Transform transform { get { return _transform; } }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive(bool value)
		{
			active = value;
			if (activeInHierarchy) Engine.awake(this);
		}

		void attach(Component c)
		{
			c.gameObject = this;
			components.Add(c);
		}

		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type);
			attach(c);
			if (c is MonoBehaviour m && activeInHierarchy) Engine.awake(m);
			return c;
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component GetComponent(Type type) { return components.FirstOrDefault(c => !c.destroyed && type.IsInstanceOfType(c)); }
		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }

		public void SendMessage(string methodName) { SendMessage(methodName, null); }

		public void SendMessage(string methodName, object value)
		{
			foreach (MonoBehaviour m in components.OfType<MonoBehaviour>().ToList())
				Engine.call(m, methodName, value);
		}

		/// <summary>
		/// Only whole names match; Unity's Find also takes a path with slashes.
		/// </summary>
		public static GameObject Find(string name) { return Engine.objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy); }

		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Light light { get { return GetComponent<Light>(); } }
		public ParticleEmitter particleEmitter { get { return GetComponent<ParticleEmitter>(); } }

		// Instantiate's copy: a new instance of each script with its public fields copied, a copy of
		// each built-in component, and the children copied under it; it stays inactive until the
		// caller activates it.
		internal static GameObject copy(GameObject original, bool root)
		{
			GameObject g = new GameObject(root ? original.name + "(Clone)" : original.name);
			g.active = !root && original.active;
			g.transform.localScale = original.transform.localScale;
			g.transform.rotation = original.transform.rotation;
			foreach (Component c in original.components.Where(c => !(c is Transform) && !c.destroyed))
				g.attach(c.copy());
			foreach (Transform child in original.transform.children) {
				GameObject cg = copy(child.gameObject, false);
				cg.transform.parent = g.transform;
				cg.transform.local = child.local;
			}
			return g;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }

		public GUITexture guiTexture { get { return gameObject.guiTexture; } }
		public GUIText guiText { get { return gameObject.guiText; } }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
		public Collider collider { get { return gameObject.collider; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public Light light { get { return gameObject.light; } }
		public ParticleEmitter particleEmitter { get { return gameObject.particleEmitter; } }

		internal virtual Component copy() { return (Component)MemberwiseClone(); }
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;
		internal bool started;

		public void StartCoroutine(IEnumerator routine) { Engine.startCoroutine(this, routine); }

		internal override Component copy()
		{
			MonoBehaviour m = (MonoBehaviour)Activator.CreateInstance(GetType());
			foreach (FieldInfo f in GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
				if (!f.IsDefined(typeof(NonSerializedAttribute))) f.SetValue(m, f.GetValue(this));
			m.enabled = enabled;
			return m;
		}
	}

	public class Transform : Component
	{
		internal Vector3 local;
		Transform _parent;
		internal List<Transform> children = new List<Transform>();

		public Vector3 localScale { get; set; } = Vector3.one;
		/// <summary>
		/// Rotation and scale are kept per transform and never combined with the parent's, and
		/// position ignores the parent's rotation and scale; Unity applies the whole parent
		/// transform.
		/// </summary>
		public Quaternion rotation { get; set; } = Quaternion.identity;

		// A child's position is its parent's position plus its own local position.
		public Vector3 position
		{
			get { return _parent == null ? local : _parent.position + local; }
			set { local = _parent == null ? value : value - _parent.position; }
		}

		public Transform parent
		{
			get { return _parent; }
			set {
				Vector3 p = position;
				if (_parent != null) _parent.children.Remove(this);
				_parent = value;
				if (value != null) value.children.Add(this);
				position = p;
			}
		}

		public Transform FindChild(string name) { return children.FirstOrDefault(c => c.name == name); }

		public void LookAt(Vector3 worldPosition, Vector3 worldUp) { rotation = Quaternion.LookRotation(worldPosition - position, worldUp); }
	}
}
