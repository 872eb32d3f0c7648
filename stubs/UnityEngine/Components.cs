// Stand-in for the Unity engine: the built-in components and assets that the game's scripts use,
// each keeping its values and doing its plain job. There is no renderer and no sound device: a
// played sound is printed as "sound: CLIP". Not the real engine.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum ForceMode { Force, Impulse }

	public class Rigidbody : Component
	{
		public Vector3 velocity { get; set; }
		public float mass { get; set; } = 1f;
		public bool useGravity { get; set; } = true;

		public void AddForce(Vector3 force) { AddForce(force, ForceMode.Force); }

		public void AddForce(Vector3 force, ForceMode mode)
		{
			// The velocity changes at once, whereas Unity collects forces and applies them during
			// its next physics step.
			velocity += force / mass * (mode == ForceMode.Force ? Engine.fixedStep : 1f);
		}

		// An impulse away from the centre that falls off with distance and is nothing past the
		// radius; the upwards modifier is not modelled.
		public void AddExplosionForce(float explosionForce, Vector3 explosionPosition, float explosionRadius, float upwardsModifier, ForceMode mode)
		{
			Vector3 away = transform.position - explosionPosition;
			float distance = away.magnitude;
			if (distance > explosionRadius) return;
			AddForce(away.normalized * (explosionForce * (1f - distance / explosionRadius)), mode);
		}
	}

	public class Collider : Component
	{
		public bool enabled { get; set; } = true;
		public Rigidbody attachedRigidbody { get { return gameObject.rigidbody; } }
	}

	public static class Physics
	{
		public static Collider[] OverlapSphere(Vector3 position, float radius)
		{
			// Only the distance from each collider's transform position is tested, whereas Unity
			// tests each collider's shape against the sphere.
			return Engine.objects.Where(g => g.activeInHierarchy).Select(g => g.collider)
				.Where(c => c && c.enabled && Vector3.Distance(c.transform.position, position) <= radius).ToArray();
		}
	}

	public struct ContactPoint
	{
		public Vector3 point;
		public Vector3 normal;
	}

	public class Collision
	{
		public GameObject gameObject;
		public Transform transform;
		public Collider collider;
		public Rigidbody rigidbody;
		public Vector3 relativeVelocity;
		public ContactPoint[] contacts;
	}

	public class Texture : Object
	{
		public Texture(string name) { this.name = name; }
	}

	public class Material : Object
	{
		readonly Dictionary<string, Texture> textures = new Dictionary<string, Texture>();

		public Color color { get; set; } = Color.white;
		public void SetTexture(string propertyName, Texture texture) { textures[propertyName] = texture; }
		public Texture GetTexture(string propertyName) { return textures.TryGetValue(propertyName, out Texture t) ? t : null; }
		internal Material copy()
		{
			Material m = new Material { color = color, name = name };
			foreach (var t in textures) m.textures[t.Key] = t.Value;
			return m;
		}
	}

	public class Renderer : Component
	{
		public Material material { get; set; } = new Material();
		internal override Component copy() { Renderer r = (Renderer)base.copy(); r.material = material.copy(); return r; }
	}

	public class Light : Behaviour
	{
		float _intensity = 1f;
		public float intensity { get { return _intensity; } set { _intensity = Math.Max(0f, value); } }
	}

	public class ParticleEmitter : Component
	{
		public bool emit { get; set; }
	}

	public class Animation : Behaviour
	{
		string playing;
		/// <summary>
		/// Any name is accepted and true returned, and IsPlaying stays true until the next Play; in
		/// Unity, Play returns false for a clip the Animation lacks.
		/// </summary>
		public bool Play(string animation) { playing = animation; return true; }
		public bool IsPlaying(string name) { return playing == name; }
	}

	public class TextMesh : Component
	{
		public string text { get; set; } = "";
	}

	public class GUITexture : Behaviour
	{
		public Texture texture { get; set; }
		public Color color { get; set; } = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		public Rect pixelInset { get; set; }

		public Rect GetScreenRect()
		{
			Vector3 p = transform.position, s = transform.localScale;
			return new Rect(p.x * Screen.width + pixelInset.x, p.y * Screen.height + pixelInset.y,
				s.x * Screen.width + pixelInset.width, s.y * Screen.height + pixelInset.height);
		}
	}

	public class GUIText : Behaviour
	{
		public string text { get; set; } = "";
		public Material material { get; set; } = new Material();
		public Vector2 pixelOffset { get; set; }

		// The text measured as 8 px a character and 16 px a line, hanging down from its position.
		public Rect GetScreenRect()
		{
			string[] lines = (text ?? "").Split('\n');
			float width = 8f * lines.Max(l => l.Length), height = 16f * lines.Length;
			Vector3 p = transform.position;
			return new Rect(p.x * Screen.width + pixelOffset.x, p.y * Screen.height + pixelOffset.y - height, width, height);
		}

		internal override Component copy() { GUIText t = (GUIText)base.copy(); t.material = material.copy(); return t; }
	}

	public class Camera : Behaviour
	{
		/// <summary>
		/// Returns the first Camera found whatever its tag, whereas Unity's Camera.main needs the
		/// MainCamera tag.
		/// </summary>
		public static Camera main { get { return (Camera)Object.FindObjectsOfType(typeof(Camera)).FirstOrDefault(); } }
	}

	public class AudioClip : Object
	{
		public AudioClip(string name, float length) { this.name = name; this.length = length; }
		public float length { get; }
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip { get; set; }
		public float volume { get; set; } = 1f;
		public float pitch { get; set; } = 1f;
		public float minDistance { get; set; } = 1f;
		public float maxDistance { get; set; } = 500f;
		public bool mute { get; set; }

		public void Play()
		{
			if (!mute && clip) Console.WriteLine("sound: " + clip.name);
		}
	}
}
