// Stand-in for the Unity 4.6 engine's built-in components (UnityEngine namespace): box colliders and
// Physics.Linecast, Rigidbody, NavMeshAgent, AudioSource (timed, every Play logged), Animation and Animator
// (state names only), Camera, Light, Renderer, Material, particles, Texture2D (real JPEG through the
// StbImageSharp packages), GUI.Box and GUIStyle, the yield instructions. Nothing is drawn or heard.
using System;
using System.Collections.Generic;
using System.IO;
using StbImageSharp;
using StbImageWriteSharp;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
		public Vector3 center;
		public Vector3 size = Vector3.one;

		Vector3 Min(Vector3 at) { return at + center - Half; }
		Vector3 Max(Vector3 at) { return at + center + Half; }
		Vector3 Half
		{
			get { Vector3 s = transform.localScale; return new Vector3(size.x * s.x, size.y * s.y, size.z * s.z) * 0.5f; }
		}

		internal bool Overlaps(Collider o) { return OverlapsAt(o, transform.position); }
		internal bool OverlapsAt(Collider o, Vector3 at)
		{
			Vector3 a0 = Min(at), a1 = Max(at), b0 = o.Min(o.transform.position), b1 = o.Max(o.transform.position);
			return a0.x <= b1.x && a1.x >= b0.x && a0.y <= b1.y && a1.y >= b0.y && a0.z <= b1.z && a1.z >= b0.z;
		}

		// where along start-end the segment enters this box (0 to 1), or -1; a start inside does not count
		internal float Enter(Vector3 start, Vector3 end)
		{
			Vector3 lo = Min(transform.position), hi = Max(transform.position), d = end - start;
			float tMin = float.NegativeInfinity, tMax = float.PositiveInfinity;
			float[] s = { start.x, start.y, start.z }, dd = { d.x, d.y, d.z }, l = { lo.x, lo.y, lo.z }, h = { hi.x, hi.y, hi.z };
			for (int i = 0; i < 3; i++)
			{
				if (Math.Abs(dd[i]) < 1e-7f) { if (s[i] < l[i] || s[i] > h[i]) return -1; continue; }
				float t1 = (l[i] - s[i]) / dd[i], t2 = (h[i] - s[i]) / dd[i];
				tMin = Math.Max(tMin, Math.Min(t1, t2));
				tMax = Math.Min(tMax, Math.Max(t1, t2));
			}
			return tMax >= tMin && tMin > 0 ? tMin : -1;
		}
	}

	public class Collision
	{
		public Collider collider;
		public GameObject gameObject { get { return collider.gameObject; } }
	}

	public struct RaycastHit
	{
		public Collider collider;
	}

	public static class Physics
	{
		public static bool Linecast(Vector3 start, Vector3 end, out RaycastHit hitInfo) { return Engine.Linecast(start, end, out hitInfo); }
	}

	public class Rigidbody : Component
	{
		public bool isKinematic;
		public float mass = 1;
		public Vector3 velocity;
		internal bool sleeping;
		/// <summary>
		/// Velocity changes at once by force times 0.02 over mass; Unity applies the force on its
		/// next physics step, scaled by its fixed time step.
		/// </summary>
		public void AddForce(Vector3 force) { velocity = velocity + force * (0.02f / mass); sleeping = false; }
	}

	public class NavMeshAgent : Behaviour
	{
		public float speed = 3.5f;
		internal Vector3 destination;
		internal bool hasDestination;
		/// <summary>
		/// Always returns true; Unity returns false when no path can be requested.
		/// </summary>
		public bool SetDestination(Vector3 target) { destination = target; hasDestination = true; return true; }
	}

	public class AudioClip : Object
	{
		public float length = 1;
		public AudioClip(string name) { this.name = name; }
		public AudioClip(string name, float length) : this(name) { this.length = length; }
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1, pitch = 1;
		public bool playOnAwake;
		float endsAt = -1;

		public bool isPlaying { get { return Engine.realTime < endsAt; } }
		// a source that is not active and enabled plays nothing
		public void Play()
		{
			if (!enabled || !gameObject.activeInHierarchy) return;
			endsAt = Engine.realTime + (clip != null ? clip.length : 1);
			Engine.Log("sound " + gameObject.name + (clip != null ? " " + clip.name : ""));
		}
		public void Stop() { endsAt = -1; }
		/// <summary>
		/// Pause forgets the playback position as Stop does, while Unity keeps it so the clip can
		/// resume.
		/// </summary>
		public void Pause() { endsAt = -1; }
	}

	public class AnimationState
	{
		public float speed = 1;
	}

	public class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		public string current = "";
		public AnimationState this[string name]
		{
			get { if (!states.TryGetValue(name, out AnimationState s)) states[name] = s = new AnimationState(); return s; }
		}
		/// <summary>
		/// Does nothing here; Unity plays the default clip.
		/// </summary>
		public void Play() { }
		public void Play(string name) { current = name; }
		public void CrossFade(string name) { current = name; }
		public bool IsPlaying(string name) { return current == name; }
	}

	public struct AnimatorStateInfo
	{
		internal string state;
		public bool IsName(string name) { return state == name; }
	}

	public class Animator : Behaviour
	{
		string current = "";
		public float speed = 1;
		public void Play(string name) { current = name; }
		/// <summary>
		/// The state switches at once and the duration is ignored, unlike Unity's gradual blend.
		/// </summary>
		public void CrossFade(string name, float transitionDuration) { current = name; }
		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layer) { return new AnimatorStateInfo { state = current }; }
	}

	public enum CameraClearFlags { SolidColor }

	public class Camera : Behaviour
	{
		public float depth;
		public CameraClearFlags clearFlags;
		public Color backgroundColor;
	}

	public class Light : Behaviour
	{
		public float intensity = 1;
	}

	public class Texture : Object { }

	public class Material : Object
	{
		public Texture mainTexture;
		public Color color = new Color(1, 1, 1, 1);
		public Material(Material source) { if (source != null) { mainTexture = source.mainTexture; color = source.color; name = source.name; } }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		Material mat;
		Renderer matOwner;
		// each renderer gets its own copy of the material, as Unity's renderer.material does
		public Material material
		{
			get { if (matOwner != this) { mat = new Material(mat); matOwner = this; } return mat; }
			set { mat = value; matOwner = this; }
		}
		public bool isVisible { get { return enabled && gameObject.activeInHierarchy; } }
		/// <summary>
		/// Size comes from the local scale alone, whereas Unity derives bounds from the mesh in
		/// world space.
		/// </summary>
		public Bounds bounds { get { return new Bounds(transform.position, transform.localScale); } }
	}

	public class ParticleEmitter : Component
	{
		public bool emit;
	}

	public class ParticleSystem : Component
	{
		internal bool playing;
		public void Play() { playing = true; }
		public void Stop() { playing = false; }
	}

	public class Texture2D : Texture
	{
		public int width, height;
		byte[] pixels;

		public Texture2D(int width, int height)
		{
			this.width = width; this.height = height;
			pixels = new byte[width * height * 4];
		}

		// nothing is rendered: the screen reads back black
		public void ReadPixels(Rect source, int destX, int destY)
		{
			// The source rectangle and destination offset are ignored and the whole texture is
			// overwritten; Unity writes only the read region.
			for (int i = 0; i < pixels.Length; i++) pixels[i] = (byte)(i % 4 == 3 ? 255 : 0);
		}
		public void Apply() { }

		public byte[] EncodeToJPG(int quality)
		{
			using (MemoryStream ms = new MemoryStream())
			{
				new ImageWriter().WriteJpg(pixels, width, height, StbImageWriteSharp.ColorComponents.RedGreenBlueAlpha, ms, quality);
				return ms.ToArray();
			}
		}

		public bool LoadImage(byte[] data)
		{
			ImageResult image = ImageResult.FromMemory(data, StbImageSharp.ColorComponents.RedGreenBlueAlpha);
			width = image.Width; height = image.Height; pixels = image.Data;
			// Always returns true; Unity returns false for data it cannot decode.
			return true;
		}
	}

	public class GUIStyleState
	{
		public Color textColor;
	}

	public class GUIStyle
	{
		public string name = "";
		public GUIStyleState normal = new GUIStyleState();
		public int fontSize;
		public Vector2 contentOffset;
	}

	public static class GUI
	{
		public static void Box(Rect position, string text, GUIStyle style) { Engine.ShowBox(text, style); }
	}

	public class YieldInstruction { }
	public sealed class WaitForEndOfFrame : YieldInstruction { }
	public sealed class WaitForSeconds : YieldInstruction
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
}
