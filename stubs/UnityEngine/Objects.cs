// Stand-in for Unity's engine, not Unity itself: the objects of a scene and their components,
// with only the members that the scripts in src/ call.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name { get; set; }
		internal bool destroyed;

		// False for null and for a destroyed object.
		public static implicit operator bool(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }
		// Declared so that comparing two objects is not taken as comparing their bool values.
		public static bool operator ==(Object a, Object b) { return ReferenceEquals(a, b); }
		/// <summary>
		/// Here == and != compare references only, so a destroyed object is not equal to null,
		/// unlike Unity, where it compares equal to null.
		/// </summary>
		public static bool operator !=(Object a, Object b) { return !ReferenceEquals(a, b); }
		public override bool Equals(object o) { return ReferenceEquals(this, o); }
		public override int GetHashCode() { return base.GetHashCode(); }

		/// <summary>
		/// Only a GameObject can be cloned here, as any other Object fails the cast, unlike Unity,
		/// which also accepts a component and clones its object.
		/// </summary>
		public static Object Instantiate(Object original) { return ((GameObject)original).Clone(); }

		// The object leaves the scene at the end of the frame.
		public static void Destroy(Object obj) { PlayerLoop.destroyQueue.Add(obj); }
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;
		public Transform transform { get; private set; }
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			PlayerLoop.objects.Add(this);
		}

		public void SetActive(bool value) { activeSelf = value; }

		// A Transform of another kind (RectTransform) takes the place of the one the object had.
		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			if (c is Transform t && transform != null) { components[0] = t; transform = t; }
			else components.Add(c);
			return c;
		}

		public Component GetComponent(Type type) { return components.Find(type.IsInstanceOfType); }
		public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }

		internal GameObject Clone()
		{
			GameObject copy = new GameObject(name) { tag = tag, activeSelf = activeSelf };
			copy.components.Clear();
			foreach (Component c in components) copy.components.Add(c.CopyFor(copy));
			copy.transform = (Transform)copy.components[0];
			copy.transform.children = new List<Transform>();
			copy.transform.parent = null;
			foreach (Transform child in transform) child.gameObject.Clone().transform.SetParent(copy.transform, false);
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
		public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
		public Component GetComponent(string type) { return gameObject.components.Find(c => c.GetType().Name == type); }

		internal Component CopyFor(GameObject owner)
		{
			Component c = (Component)MemberwiseClone();
			c.gameObject = owner;
			if (c is MonoBehaviour m) m.started = false;
			return c;
		}
	}

	public class Behaviour : Component { public bool enabled = true; }

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
		public static void print(object message) { Console.WriteLine(message); }
	}

	public class Animator : Behaviour { }
	public class Halo : Behaviour { }
	public class Light : Behaviour { public float range = 10; }
	public class Sprite : Object { }
	public class Collider : Component { }
	public class BoxCollider : Collider { public Vector3 size = new Vector3(1, 1, 1); }
	public class HideInInspectorAttribute : Attribute { }

	public class Transform : Component, IEnumerable
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Transform parent { get; internal set; }
		internal List<Transform> children = new List<Transform>();

		public Vector3 forward { get { return rotation * Vector3.forward; } }
		public int childCount { get { return children.Count; } }

		public void SetParent(Transform newParent, bool worldPositionStays)
		{
			// worldPositionStays is ignored and positions stay in world space, so moving a parent
			// never moves its children, unlike Unity.
			if (parent != null) parent.children.Remove(this);
			parent = newParent;
			if (newParent != null) newParent.children.Add(this);
		}

		public Transform FindChild(string childName) { return children.Find(c => c.gameObject.name == childName); }
		public IEnumerator GetEnumerator() { return children.GetEnumerator(); }
	}

	public class RectTransform : Transform
	{
		public Vector2 sizeDelta;
		public Vector2 anchoredPosition;
	}
}

namespace UnityEngine.UI
{
	public class Image : Behaviour
	{
		public Color color = new Color(1, 1, 1, 1);
		public Sprite sprite;
	}
}
