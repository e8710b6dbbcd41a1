// Stand-in for Unity's built-in components and assets, as far as the game's scripts call them.
// Nothing is rendered, simulated or heard: the components keep their values, and a sound that
// plays is printed.
using System;

namespace UnityEngine
{
	// Screen-space picture: its transform position is a fraction of the screen, its localScale a
	// fraction of the screen's size around that point, and pixelInset adds pixels.
	public sealed class GUITexture : Behaviour
	{
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		public Rect pixelInset;

		public Rect GetScreenRect() {
			Vector3 p = transform.position, s = transform.localScale;
			return new Rect((p.x - s.x / 2f) * Screen.width + pixelInset.x, (p.y - s.y / 2f) * Screen.height + pixelInset.y, s.x * Screen.width + pixelInset.width, s.y * Screen.height + pixelInset.height);
		}

		public bool HitTest(Vector3 screenPosition) => GetScreenRect().Contains(screenPosition);
	}

	public sealed class GUIText : Behaviour
	{
		public string text = "";
		public Color color = Color.white;
		public Font font;
		public int fontSize;
		public Vector2 pixelOffset;
	}

	public sealed class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f, pitch = 1f;
		public bool isPlaying { get; private set; }

		public void Play() {
			isPlaying = true;
			Console.WriteLine("sound: " + clip?.name);
		}

		public void Stop() {
			isPlaying = false;
		}
	}

	public sealed class Camera : Behaviour
	{
		public float fieldOfView = 60f;
	}

	public sealed class Rigidbody : Component
	{
		public Vector3 velocity, angularVelocity;
	}

	public class Renderer : Component
	{
		// Each renderer has its own material, so changing it leaves the prefab's alone.
		public Material material = new Material();

		internal override Object copy() {
			Renderer r = (Renderer)base.copy();
			r.material = new Material { mainTexture = material.mainTexture };
			return r;
		}
	}

	public sealed class SpriteRenderer : Renderer
	{
		public Sprite sprite;
	}

	// An axis-aligned box around its transform's position; it does not turn with the transform.
	public class Collider : Component
	{
		public Vector3 size = Vector3.one;

		internal bool hit(Vector3 origin, Vector3 direction, out float distance) {
			float near = 0f, far = float.MaxValue;
			Vector3 c = transform.position;
			for (int i = 0; i < 3; i++) {
				float low = c[i] - size[i] / 2f, high = c[i] + size[i] / 2f;
				if (Mathf.Abs(direction[i]) < 1e-7f) {
					if (origin[i] < low || origin[i] > high) far = -1f;
				}
				else {
					float t1 = (low - origin[i]) / direction[i], t2 = (high - origin[i]) / direction[i];
					near = Math.Max(near, Math.Min(t1, t2));
					far = Math.Min(far, Math.Max(t1, t2));
				}
			}
			distance = near;
			return near <= far;
		}
	}

	public sealed class BoxCollider : Collider
	{
	}

	public sealed class Material : Object
	{
		public Texture mainTexture;
	}

	public class Texture : Object
	{
	}

	public sealed class Sprite : Object
	{
	}

	public sealed class Font : Object
	{
	}

	public sealed class AudioClip : Object
	{
		public float length;
	}
}
