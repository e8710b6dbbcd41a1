// Stand-in for Unity's engine: objects, components and transforms, as far as the game's scripts
// call them. Positions and rotations follow the parents; scale is kept but does not scale children.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public virtual string name { get; set; }

		static bool alive(Object o) => o is not null && !o.destroyed;

		// A destroyed object compares equal to null, as in Unity.
		public static bool operator ==(Object a, Object b) => alive(a) == alive(b) && (!alive(a) || ReferenceEquals(a, b));
		public static bool operator !=(Object a, Object b) => !(a == b);
		public static implicit operator bool(Object o) => alive(o);
		public override bool Equals(object o) => ReferenceEquals(this, o);
		public override int GetHashCode() => base.GetHashCode();

		internal virtual Object copy() => (Object)MemberwiseClone();

		public static void Destroy(Object obj) => EngineHost.destroy(obj, 0f);
		public static void Destroy(Object obj, float t) => EngineHost.destroy(obj, t);
		public static Object Instantiate(Object original) => EngineHost.clone(original, null, Quaternion.identity);
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) => EngineHost.clone(original, position, rotation);

		public static void DontDestroyOnLoad(Object target) {
			(target as GameObject ?? ((Component)target).gameObject).kept = true;
		}

		/// <summary>
		/// Only components are searched here, so FindObjectsOfType&lt;GameObject&gt;() gives an
		/// empty array, while Unity also finds active GameObjects.
		/// </summary>
		public static T[] FindObjectsOfType<T>() where T : Object {
			List<T> found = new List<T>();
			foreach (GameObject go in EngineHost.objects)
				if (go.activeInHierarchy) found.AddRange(go.own<T>());
			return found.ToArray();
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool self = true, inScene = true, kept;

		public Transform transform { get; }

		public GameObject(string name) {
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			EngineHost.objects.Add(this);
		}

		public bool activeSelf => self;
		public bool activeInHierarchy => self && (transform.parent is null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive(bool value) {
			self = value;
			EngineHost.awake(this);
		}

		public T AddComponent<T>() where T : Component {
			T c = System.Activator.CreateInstance<T>();
			c.gameObject = this;
			components.Add(c);
			EngineHost.awake(this);
			return c;
		}

		internal IEnumerable<T> own<T>() {
			foreach (Component c in components)
				if (c is T t && !c.destroyed) yield return t;
		}

		public T GetComponent<T>() where T : Component {
			foreach (T t in own<T>()) return t;
			return null;
		}

		public T[] GetComponentsInChildren<T>(bool includeInactive) where T : Component {
			List<T> found = new List<T>();
			if (includeInactive || activeInHierarchy) {
				found.AddRange(own<T>());
				foreach (Transform child in transform.children) found.AddRange(child.gameObject.GetComponentsInChildren<T>(includeInactive));
			}
			return found.ToArray();
		}

		public Rigidbody rigidbody => GetComponent<Rigidbody>();
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public override string name { get => gameObject.name; set => gameObject.name = value; }

		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
		public T[] GetComponentsInChildren<T>() where T : Component => gameObject.GetComponentsInChildren<T>(false);
		public T[] GetComponentsInChildren<T>(bool includeInactive) where T : Component => gameObject.GetComponentsInChildren<T>(includeInactive);

		public Renderer renderer => GetComponent<Renderer>();
		public GUIText guiText => GetComponent<GUIText>();
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;
	}

	public sealed class Transform : Component
	{
		internal Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		// Setting the parent keeps the world position and rotation.
		public Transform parent {
			get => parentTransform;
			set {
				Vector3 p = position;
				Quaternion r = rotation;
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
				position = p;
				rotation = r;
			}
		}

		public Vector3 position {
			get => parentTransform is null ? localPosition : parentTransform.position + parentTransform.rotation * localPosition;
			set => localPosition = parentTransform is null ? value : Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position);
		}

		public Quaternion rotation {
			get => parentTransform is null ? localRotation : parentTransform.rotation * localRotation;
			set => localRotation = parentTransform is null ? value : Quaternion.Inverse(parentTransform.rotation) * value;
		}

		public Vector3 forward => rotation * Vector3.forward;
		public Vector3 up => rotation * Vector3.up;
		public Vector3 right => rotation * Vector3.right;

		/// <summary>
		/// The point is moved and turned into local space but not divided by the scale, while
		/// Unity's InverseTransformPoint also undoes the scale.
		/// </summary>
		public Vector3 InverseTransformPoint(Vector3 position) => Quaternion.Inverse(rotation) * (position - this.position);
	}
}
