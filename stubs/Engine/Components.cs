// Stand-in for the engine's built-in components and the UI, scene and event-system namespaces:
// plain state holders, with no drawing and no physics step. Only the members the scripts call.
using System.Collections.Generic;

namespace UnityEngine
{
	public class GUIText : Behaviour
	{
		public string text = "";
	}

	public class GUITexture : Behaviour
	{
	}

	public class TextMesh : Component
	{
		public string text = "";
		public int fontSize;
	}

	public class Material : Object
	{
		public Color color = Color.white;
		public readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();

		public void SetColor(string property, Color value) => colors[property] = value;
	}

	public class Renderer : Component
	{
		private Material own;

		public bool enabled = true;
		public string sortingLayerName = "Default";

		public Material material { get => own ??= new Material { name = name }; set => own = value; }

		internal override Component CopyTo(GameObject owner)
		{
			Renderer k = (Renderer)base.CopyTo(owner);
			if (own != null)
				k.own = new Material { name = own.name, color = own.color };
			return k;
		}
	}

	public class AnimationState
	{
		public float speed = 1f;
	}

	public class Animation : Behaviour
	{
		private readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		/// <summary>The clip playing, or null.</summary>
		public string playing { get; private set; }

		/// <summary>
		/// An unknown clip name creates a new state with speed 1, unlike Unity, which returns null.
		/// </summary>
		public AnimationState this[string clip] => states.TryGetValue(clip, out AnimationState s) ? s : states[clip] = new AnimationState();

		/// <summary>
		/// Only records the name and always returns true, unlike Unity, which returns false when
		/// there is no such clip.
		/// </summary>
		public bool Play(string clip)
		{
			playing = clip;
			return true;
		}

		public void Stop(string clip)
		{
			if (playing == clip)
				playing = null;
		}
	}

	public class Animator : Behaviour
	{
		private readonly Dictionary<string, float> floats = new Dictionary<string, float>();

		public float GetFloat(string name) => floats.TryGetValue(name, out float v) ? v : 0f;

		public void SetFloat(string name, float value) => floats[name] = value;
	}

	[System.Flags]
	public enum RigidbodyConstraints
	{
		None = 0,
		FreezeRotationX = 16,
		FreezeRotationY = 32,
		FreezeRotationZ = 64,
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public Vector3 angularVelocity;
		public RigidbodyConstraints constraints;
	}

	public class Collider : Component
	{
	}

	public class CapsuleCollider : Collider
	{
		public float radius = 0.5f;
	}

	public class Collision
	{
		public Collision(GameObject other) => gameObject = other;

		public GameObject gameObject { get; }
	}

	public class ParticleSystem : Component
	{
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
		public Color color = Color.white;
	}

	public class Image : Behaviour
	{
		public Color color = Color.white;
	}

	public class RawImage : Behaviour
	{
		public Color color = Color.white;
	}

	public class InputField : Behaviour
	{
		public string text = "";
	}

	public class Dropdown : Behaviour
	{
		public int value;
	}

	public class Scrollbar : Behaviour
	{
		public float value;
	}
}

namespace UnityEngine.EventSystems
{
	/// <summary>Only the namespace is used by the scripts.</summary>
	public interface IEventSystemHandler
	{
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name { get; internal set; }
	}

	public static class SceneManager
	{
		public static Scene GetActiveScene() => new Scene { name = EngineLoop.sceneName };

		/// <summary>The scene changes at the end of the frame.</summary>
		public static void LoadScene(string sceneName) => EngineLoop.pendingScene = sceneName;
	}
}
