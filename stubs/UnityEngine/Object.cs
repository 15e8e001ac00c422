// Stand-in for the Unity engine (not Unity): objects, components and the scene hierarchy.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		/// <summary>
		/// Casts to GameObject, so destroying a component throws here, unlike Unity, which removes
		/// just that component.
		/// </summary>
		public static void Destroy(Object obj)
		{
			// Takes effect at the end of the frame, as in the engine.
			((GameObject)obj).destroyed = true;
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject clone = GameObject.Clone((GameObject)original, null, map);
			clone.transform.position = position;
			// References inside the copied hierarchy point at the copies, as in the engine.
			foreach (Object copy in map.Values)
				if (copy is MonoBehaviour)
					for (Type type = copy.GetType(); type != typeof(MonoBehaviour); type = type.BaseType)
						foreach (var field in type.GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly))
							if (field.GetValue(copy) is Object value && map.ContainsKey(value))
								field.SetValue(copy, map[value]);
			Engine.Wake(clone);
			return clone;
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		/// <summary>
		/// A settable field here; in Unity activeSelf is read-only and SetActive changes it.
		/// </summary>
		public bool activeSelf = true;
		// A prefab is a template outside the scene: it gets no Update, its clones do.
		public bool isPrefab;
		internal bool destroyed;
		public readonly List<Component> components = new List<Component>();
		public readonly Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public Component GetComponent(Type type)
		{
			return components.Find(type.IsInstanceOfType);
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)GetComponent(typeof(T));
		}

		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }

		public bool activeInHierarchy
		{
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public bool active { get { return activeInHierarchy; } }

		public bool inScene { get { return !Up(o => o.isPrefab); } }

		// True when the flag holds for this object or one above it.
		internal bool Up(Predicate<GameObject> flag)
		{
			return flag(this) || (transform.parent != null && transform.parent.gameObject.Up(flag));
		}

		public void SetActive(bool value)
		{
			bool was = activeInHierarchy;
			activeSelf = value;
			if (!was && activeInHierarchy)
				Engine.Wake(this);
		}

		public static GameObject FindWithTag(string tag)
		{
			return Engine.objects.Find(o => o.tag == tag && o.inScene && o.activeInHierarchy);
		}

		internal static GameObject Clone(GameObject original, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject copy = new GameObject(original.name) { tag = original.tag, activeSelf = original.activeSelf };
			map[original] = copy;
			map[original.transform] = copy.transform;
			copy.transform.parent = parent;
			copy.transform.localPosition = original.transform.localPosition;
			copy.transform.localScale = original.transform.localScale;
			copy.transform.eulerAngles = original.transform.eulerAngles;
			foreach (Component component in original.components)
				if (!(component is Transform))
				{
					Component c = component.Copy();
					c.gameObject = copy;
					copy.components.Add(c);
					map[component] = c;
				}
			foreach (GameObject child in Engine.objects.ToArray())
				if (child.transform.parent == original.transform)
					Clone(child, copy.transform, map);
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }

		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public string tag { get { return gameObject.tag; } }

		internal Component Copy()
		{
			Component copy = (Component)MemberwiseClone();
			if (copy is MonoBehaviour behaviour)
				behaviour.awoken = behaviour.started = false;
			return copy;
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool awoken;
		internal bool started;
	}

	public class Transform : Component
	{
		public Transform parent;
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Vector3 eulerAngles;

		/// <summary>
		/// Adds only the parent's position, unlike Unity, which also applies the parent's rotation
		/// and scale.
		/// </summary>
		public Vector3 position
		{
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}

		public void Rotate(Vector3 eulers)
		{
			eulerAngles = eulerAngles + eulers;
		}
	}
}
