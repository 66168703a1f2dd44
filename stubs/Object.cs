// Stand-in for the Unity engine (UnityEngine.dll): only the members that src/ calls, written from
// those calls. Here: Object, GameObject, Component, Behaviour, MonoBehaviour and Transform.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>Base of what a scene holds. A destroyed object compares equal to null, as in Unity.</summary>
	public class Object
	{
		internal bool destroyed;

		public virtual string name { get; set; }

		/// <summary>Takes effect at the end of the frame; only whole game objects are destroyed here.</summary>
		public static void Destroy(Object obj)
		{
			GameObject go = obj as GameObject;
			if (go != null)
				Engine.destroys.Add(go);
		}

		public static bool operator ==(Object a, Object b)
		{
			bool aNull = (object)a == null || a.destroyed;
			bool bNull = (object)b == null || b.destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public override bool Equals(object other)
		{
			return other is Object && this == (Object)other;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();

		public string tag = "Untagged";

		public bool activeSelf { get; private set; }

		public Transform transform { get; private set; }

		/// <summary>A new active object in the scene, as the host builds it.</summary>
		public GameObject(string name)
		{
			this.name = name;
			activeSelf = true;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		/// <summary>Adds a part or script; a script's Awake runs at once.</summary>
		public Component AddComponent(Type type)
		{
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			Engine.Send(component, "Awake");
			return component;
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public T GetComponent<T>() where T : class
		{
			foreach (Component component in components)
				if (component is T)
					return component as T;
			return null;
		}

		public T[] GetComponents<T>() where T : class
		{
			return components.FindAll(c => c is T).ConvertAll(c => c as T).ToArray();
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		public Collider2D collider2D { get { return GetComponent<Collider2D>(); } }

		public Rigidbody2D rigidbody2D { get { return GetComponent<Rigidbody2D>(); } }

		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }

		public GUIText guiText { get { return GetComponent<GUIText>(); } }

		/// <summary>Active objects only, as in Unity.</summary>
		public static GameObject Find(string name)
		{
			return Engine.objects.Find(o => o.activeSelf && o.name == name);
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			return Engine.objects.Find(o => o.activeSelf && o.tag == tag);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }

		public string tag { get { return gameObject.tag; } }

		public override string name
		{
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public T GetComponent<T>() where T : class
		{
			return gameObject.GetComponent<T>();
		}

		/// <summary>The stand-in has no child objects, so this looks on the object itself.</summary>
		public T GetComponentInChildren<T>() where T : class
		{
			return gameObject.GetComponent<T>();
		}

		public Collider2D collider2D { get { return gameObject.collider2D; } }

		public Rigidbody2D rigidbody2D { get { return gameObject.rigidbody2D; } }

		public GUITexture guiTexture { get { return gameObject.guiTexture; } }

		public GUIText guiText { get { return gameObject.guiText; } }

		/// <summary>Calls the method of that name on every script of this object.</summary>
		public void SendMessage(string methodName)
		{
			Engine.SendAll(gameObject, methodName);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public static void print(object message)
		{
			Debug.Log(message);
		}
	}

	public class Transform : Component
	{
		public Vector3 position { get; set; }
	}
}
