// Stand-in for the engine's object model (Object, GameObject, Component, Behaviour, MonoBehaviour,
// Transform): only what the game's scripts call, written from their callers. The objects live in
// the scene that EngineLoop keeps.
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

		/// <summary>False for null and for destroyed objects, as the engine's test of an object.</summary>
		public static implicit operator bool(Object o) => o is not null && !o.destroyed;

		/// <summary>Copies a game object with its children, tag and components; the copy is named "NAME(Clone)".</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = (GameObject)original;
			GameObject copy = source.Copy(null);
			copy.name = source.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		public static void Destroy(Object obj)
		{
			if (obj is GameObject go)
				EngineLoop.Destroy(go);
			else if (obj is Component c && c.gameObject != null)
			{
				c.destroyed = true;
				c.gameObject.components.Remove(c);
			}
		}

		/// <summary>The same as Destroy here, whose removal is already at once.</summary>
		public static void DestroyImmediate(Object obj) => Destroy(obj);
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool active = true;
		/// <summary>A prefab is kept out of the scene: no lookup finds it and no frame runs it.</summary>
		public bool prefab;

		public string tag = "Untagged";

		public Transform transform { get; }

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			EngineLoop.objects.Add(this);
		}

		public bool activeSelf => active;

		public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		/// <summary>Not destroyed, and neither it nor a parent is a prefab.</summary>
		public bool inScene => !destroyed && !prefab && (transform.parent == null || transform.parent.gameObject.inScene);

		public void SetActive(bool value) => active = value;

		public IEnumerable<Component> Components => components;

		/// <summary>
		/// An engine type that the object lacks is added blank, standing in for the scene's missing
		/// art; the game's own types are only found, never added.
		/// </summary>
		public Component GetComponent(Type type)
		{
			foreach (Component c in components)
				if (type.IsInstanceOfType(c))
					return c;
			if (type.Assembly == typeof(GameObject).Assembly && !typeof(MonoBehaviour).IsAssignableFrom(type))
				return AddComponent(type);
			return null;
		}

		public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));

		/// <summary>Null public lists and arrays get an empty value, as the engine's serializer gives them.</summary>
		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			foreach (FieldInfo f in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
			{
				if (f.GetValue(c) != null)
					continue;
				if (f.FieldType.IsArray)
					f.SetValue(c, System.Array.CreateInstance(f.FieldType.GetElementType(), 0));
				else if (f.FieldType.IsGenericType && f.FieldType.GetGenericTypeDefinition() == typeof(List<>))
					f.SetValue(c, Activator.CreateInstance(f.FieldType));
			}
			components.Add(c);
			return c;
		}

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		/// <summary>The active object of that name in the scene, else null.</summary>
		public static GameObject Find(string name) =>
			EngineLoop.objects.FirstOrDefault(g => g.name == name && g.inScene && g.activeInHierarchy);

		public static GameObject FindWithTag(string tag) =>
			EngineLoop.objects.FirstOrDefault(g => g.tag == tag && g.inScene && g.activeInHierarchy);

		public static GameObject FindGameObjectWithTag(string tag) => FindWithTag(tag);

		internal GameObject Copy(Transform parent)
		{
			GameObject copy = new GameObject(name) { tag = tag, active = active };
			copy.transform.parent = parent;
			copy.transform.position = transform.position;
			copy.transform.rotation = transform.rotation;
			foreach (Component c in components)
			{
				if (c is Transform)
					continue;
				Component k = c.CopyTo(copy);
				copy.components.Add(k);
			}
			foreach (Transform child in transform.children.ToList())
				child.gameObject.Copy(copy.transform);
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform => gameObject.transform;

		public override string name { get => gameObject.name; set => gameObject.name = value; }

		public string tag { get => gameObject.tag; set => gameObject.tag = value; }

		public Component GetComponent(Type type) => gameObject.GetComponent(type);

		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

		internal virtual Component CopyTo(GameObject owner)
		{
			Component k = (Component)MemberwiseClone();
			k.gameObject = owner;
			return k;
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

		public void StartCoroutine(IEnumerator routine) => EngineLoop.StartCoroutine(this, routine);

		public static void print(object message) => Debug.Log(message);

		internal override Component CopyTo(GameObject owner)
		{
			MonoBehaviour k = (MonoBehaviour)base.CopyTo(owner);
			k.awoken = k.started = false;
			return k;
		}
	}

	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform>();
		private Transform parentTransform;

		public Vector3 position { get; set; }

		public Quaternion rotation { get; set; } = Quaternion.identity;

		public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }

		public Vector3 right => rotation * Vector3.right;

		public Transform parent
		{
			get => parentTransform;
			set
			{
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
			}
		}

		/// <summary>The direct child of that name, active or not, else null.</summary>
		public Transform Find(string name) => children.FirstOrDefault(c => c.gameObject.name == name);

		/// <summary>Turns about the object's own axes.</summary>
		public void Rotate(float x, float y, float z) => rotation = rotation * Quaternion.Euler(x, y, z);

		public void Rotate(Vector3 eulers) => Rotate(eulers.x, eulers.y, eulers.z);

		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			Quaternion turn = Quaternion.AngleAxis(angle, axis);
			position = point + turn * (position - point);
			rotation = turn * rotation;
		}
	}

	public class RectTransform : Transform
	{
		public Vector2 sizeDelta;
	}
}
