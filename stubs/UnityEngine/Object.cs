// Stand-in for Unity's object model (Object, GameObject, Component, Behaviour, MonoBehaviour,
// Transform): plain classes that Host runs the way Unity runs scripts. It is not Unity.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		[NonSerialized] internal bool destroyed;
		string objectName;

		public virtual string name
		{
			get { return objectName; }
			set { objectName = value; }
		}

		/// <summary>
		/// The original must be a GameObject here and the rotation is ignored, unlike Unity, which
		/// accepts any Object and applies the rotation.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			return Host.Clone((GameObject)original, position);
		}

		public static void Destroy(Object obj, float t = 0f)
		{
			Host.Destroy(obj, t);
		}

		// As in Unity, a destroyed object equals null.
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = (object)a == null || a.destroyed;
			bool bNull = (object)b == null || b.destroyed;
			if (aNull || bNull)
			{
				return aNull && bNull;
			}
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public override string ToString()
		{
			return name + " (" + GetType().Name + ")";
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		bool active = true;
		public string tag = "Untagged";
		public readonly Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Host.roots.Add(this);
		}

		public GameObject gameObject
		{
			get { return this; }
		}

		// Sees only active objects.
		public static GameObject Find(string name)
		{
			// Names are compared whole here, whereas Unity treats a name containing '/' as a path
			// through the hierarchy.
			foreach (GameObject root in Host.roots.ToArray())
			{
				GameObject found = Find(root.transform, name);
				if (found != null)
				{
					return found;
				}
			}
			return null;
		}

		static GameObject Find(Transform t, string name)
		{
			if (!t.gameObject.activeInHierarchy)
			{
				return null;
			}
			if (t.name == name)
			{
				return t.gameObject;
			}
			foreach (Transform child in t.children)
			{
				GameObject found = Find(child, name);
				if (found != null)
				{
					return found;
				}
			}
			return null;
		}

		public bool activeSelf
		{
			get { return active; }
		}

		public bool activeInHierarchy
		{
			get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			active = value;
			Host.Wake(this);
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component c in components)
			{
				if (c is T t)
				{
					return t;
				}
			}
			return null;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			return (T)Add(new T());
		}

		internal Component Add(Component c)
		{
			c.go = this;
			components.Add(c);
			if (c is MonoBehaviour script)
			{
				Host.scripts.Add(script);
			}
			return c;
		}

		// Calls the method of that name, of any access, on each of this object's scripts.
		public void SendMessage(string methodName)
		{
			SendMessage(methodName, null);
		}

		public void SendMessage(string methodName, object value)
		{
			foreach (Component c in components.ToArray())
			{
				if (c is MonoBehaviour script && Host.Alive(script))
				{
					Host.Call(script, methodName, value);
				}
			}
		}
	}

	public class Component : Object
	{
		[NonSerialized] internal GameObject go;

		public GameObject gameObject
		{
			get { return go; }
		}

		public Transform transform
		{
			get { return go.transform; }
		}

		public string tag
		{
			get { return go.tag; }
			set { go.tag = value; }
		}

		public override string name
		{
			get { return go.name; }
			set { go.name = value; }
		}

		public T GetComponent<T>() where T : Component
		{
			return go.GetComponent<T>();
		}

		public AudioSource audio
		{
			get { return GetComponent<AudioSource>(); }
		}

		public Rigidbody2D rigidbody2D
		{
			get { return GetComponent<Rigidbody2D>(); }
		}

		public Renderer renderer
		{
			get { return GetComponent<Renderer>(); }
		}
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// This is a plain field here, so setting it calls no OnEnable or OnDisable, unlike Unity's
		/// property.
		/// </summary>
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		[NonSerialized] internal bool awoken;
		[NonSerialized] internal bool started;

		public void Invoke(string methodName, float time)
		{
			Host.Schedule(this, methodName, null, time);
		}

		public void StartCoroutine(string methodName, object value)
		{
			Host.Schedule(this, null, (IEnumerator)Host.Call(this, methodName, value), 0f);
		}
	}

	public sealed class Transform : Component, IEnumerable
	{
		[NonSerialized] Transform parentTransform;
		[NonSerialized] internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Vector3 eulerAngles;

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 world = position;
				SetParent(value);
				position = world;
				Host.Wake(gameObject);
			}
		}

		internal void SetParent(Transform value)
		{
			if (parentTransform != null)
			{
				parentTransform.children.Remove(this);
			}
			else
			{
				Host.roots.Remove(gameObject);
			}
			parentTransform = value;
			if (value != null)
			{
				value.children.Add(this);
			}
			else
			{
				Host.roots.Add(gameObject);
			}
		}

		public Vector3 position
		{
			// World position is the parent's position plus localPosition, without the parent
			// rotation and scale that Unity applies.
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		public void Rotate(Vector3 eulers)
		{
			// Angles are summed directly and not wrapped into 0 to 360, unlike Unity, which
			// composes the rotation in local space.
			eulerAngles += eulers;
		}

		public Transform FindChild(string name)
		{
			return children.Find(c => c.name == name);
		}

		public IEnumerator GetEnumerator()
		{
			return children.ToArray().GetEnumerator();
		}
	}
}
