// Stand-in for the Unity engine (UnityEngine.dll): only the members that src/ calls, written from
// those calls. Here: the parts an object can hold (animation, 2D physics, ray casts, GUI textures
// and texts) and immediate-mode GUI. Nothing is drawn: the host shows what they hold.
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Keeps the last trigger, the bools and every trigger set, so the host can show them. A trigger
	/// stays set until a transition takes it, and no state machine runs here to take one.
	/// </summary>
	public class Animator : Behaviour
	{
		public string trigger;
		public readonly SortedSet<string> triggers = new SortedSet<string>();
		public readonly SortedDictionary<string, bool> bools = new SortedDictionary<string, bool>();

		public void SetTrigger(string name)
		{
			trigger = name;
			triggers.Add(name);
		}

		public void SetBool(string name, bool value)
		{
			bools[name] = value;
		}
	}

	/// <summary>Each physics step turns the forces into velocity (mass 1), adds gravity and moves the object.</summary>
	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
		public float gravityScale = 1;
		Vector2 force;

		public void AddForce(Vector2 force)
		{
			this.force += force;
		}

		internal void Step(float deltaTime)
		{
			velocity += force * deltaTime;
			velocity.y -= 9.81f * gravityScale * deltaTime;
			force = Vector2.zero;
			transform.position += (Vector3)(velocity * deltaTime);
		}
	}

	public class Collider2D : Behaviour
	{
		public bool isTrigger;
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2(1, 1);
	}

	public class Collision2D
	{
		public Collider2D collider { get; internal set; }
	}

	public class Collider : Component
	{
	}

	public struct RaycastHit
	{
		public Collider collider;
	}

	public struct Ray
	{
		public Vector3 origin;
	}

	public static class Physics
	{
		/// <summary>No scene is laid out here: the ray hits the object that the host put under the mouse, when it has a Collider.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hit)
		{
			GameObject under = Input.over;
			hit = new RaycastHit();
			if (under != null && under.activeSelf)
				hit.collider = under.GetComponent<Collider>();
			return hit.collider != null;
		}
	}

	public class Camera : Behaviour
	{
		/// <summary>The active object tagged MainCamera that has a Camera.</summary>
		public static Camera main
		{
			get
			{
				GameObject found = Engine.objects.Find(o => o.activeSelf && o.tag == "MainCamera" && o.GetComponent<Camera>() != null);
				return found == null ? null : found.GetComponent<Camera>();
			}
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			return new Ray { origin = position };
		}
	}

	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
	}

	public class Material : Object
	{
		public Color color = Color.white;
	}

	public class GUITexture : Behaviour
	{
		public Texture texture;

		/// <summary>True when the host put the touch or the mouse over this object.</summary>
		public bool HitTest(Vector3 screenPosition)
		{
			return Input.over == gameObject;
		}
	}

	public class GUIText : Behaviour
	{
		public string text = "";
		public Material material = new Material();
	}

	/// <summary>What OnGUI draws is kept in Engine.gui for the host; a button answers a click in its rect.</summary>
	public static class GUI
	{
		public static void Box(Rect position, string text)
		{
			Engine.gui.Add("box " + position + " \"" + text + "\"");
		}

		public static bool Button(Rect position, string text)
		{
			Engine.gui.Add("button " + position + " \"" + text + "\"");
			return Input.GetMouseButtonDown(0) && position.Contains(Input.mousePosition);
		}
	}
}
