// Stand-in for the engine's components and assets: values kept, nothing rendered or played (no engine here).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled = true;
		/// <summary>
		/// Colliders here start as triggers, unlike Unity, where isTrigger is false by default.
		/// </summary>
		public bool isTrigger = true;
		internal virtual Vector3 localCenter { get { return Vector3.zero; } }
		internal virtual Vector3 localSize { get { return Vector3.one; } }

		public Bounds bounds
		{
			get
			{
				Vector3 size = Vector3.Scale(localSize, transform.lossyScale);
				return new Bounds(transform.TransformPoint(localCenter), new Vector3(Math.Abs(size.x), Math.Abs(size.y), Math.Abs(size.z)));
			}
		}
	}

	public class BoxCollider : Collider
	{
		public Vector3 center = Vector3.zero;
		public Vector3 size = Vector3.one;
		internal override Vector3 localCenter { get { return center; } }
		internal override Vector3 localSize { get { return size; } }
	}

	public struct RaycastHit
	{
		public Collider collider;
		public Vector3 point;
		public float distance;
		public Transform transform { get { return collider == null ? null : collider.transform; } }
	}

	public static class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hit) { return EngineHost.Raycast(ray, out hit, float.PositiveInfinity); }
		public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance) { return EngineHost.Raycast(ray, out hit, maxDistance); }
	}

	public static class LayerMask
	{
		/// <summary>
		/// Only Default (0) and Ignore Raycast (2) are known here and all other names give -1,
		/// unlike Unity, which also finds its other built-in and project layers.
		/// </summary>
		public static int NameToLayer(string layerName) { return layerName == "Default" ? 0 : layerName == "Ignore Raycast" ? 2 : -1; }
	}

	public class Rigidbody : Component { public Quaternion rotation = Quaternion.identity; }

	public struct JointSpring { public float spring, damper, targetPosition; }

	public class HingeJoint : Component
	{
		public JointSpring spring;
		public Rigidbody connectedBody;
	}

	public class Camera : Behaviour
	{
		public float orthographicSize = 5f;
		public Rect rect = new Rect(0f, 0f, 1f, 1f);

		public static Camera main
		{
			get
			{
				foreach (GameObject g in GameObject.FindGameObjectsWithTag("MainCamera"))
				{
					Camera c = g.GetComponent<Camera>();
					if (c != null && c.enabled) return c;
				}
				return null;
			}
		}

		float pixelWidth { get { return Screen.width * rect.width; } }
		float pixelHeight { get { return Screen.height * rect.height; } }
		public float aspect { get { return pixelWidth / pixelHeight; } }

		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			float vx = (p.x - rect.x * Screen.width) / pixelWidth, vy = (p.y - rect.y * Screen.height) / pixelHeight;
			Vector3 c = transform.position;
			return new Vector3(c.x + (vx * 2f - 1f) * orthographicSize * aspect, c.y + (vy * 2f - 1f) * orthographicSize, c.z + p.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			Vector3 c = transform.position;
			float vx = ((p.x - c.x) / (orthographicSize * aspect) + 1f) / 2f, vy = ((p.y - c.y) / orthographicSize + 1f) / 2f;
			return new Vector3(rect.x * Screen.width + vx * pixelWidth, rect.y * Screen.height + vy * pixelHeight, p.z - c.z);
		}

		public Ray ScreenPointToRay(Vector3 p)
		{
			Vector3 o = ScreenToWorldPoint(new Vector3(p.x, p.y, 0f));
			// Every camera is treated as orthographic here, with rays always pointing along +z,
			// unlike Unity, where a perspective camera casts rays that spread out from the camera.
			return new Ray(o, Vector3.forward);
		}
	}

	public static class Screen
	{
		/// <summary>
		/// The screen is a fixed 1024 by 768 here, unlike Unity, which reports the real display.
		/// </summary>
		public static int width = 1024, height = 768;
		public static int sleepTimeout;
	}

	public static class SleepTimeout { public const int NeverSleep = -1; }

	public static class Handheld { public static void Vibrate() { Console.WriteLine("[device] vibrate"); } }

	public class Material : Object
	{
		public Texture mainTexture;
		public Color color = Color.white;
		readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();
		public void SetTextureOffset(string propertyName, Vector2 offset) { offsets[propertyName] = offset; }
		public Vector2 GetTextureOffset(string propertyName) { Vector2 v; offsets.TryGetValue(propertyName, out v); return v; }
	}

	public class Texture : Object { public int width, height; }
	public class Texture2D : Texture { }

	public class WebCamTexture : Texture
	{
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; Console.WriteLine("[camera] device playing"); }
		public void Stop() { isPlaying = false; }
	}

	public class Sprite : Object { public Rect textureRect = new Rect(0f, 0f, 64f, 64f); }

	public class Renderer : Component
	{
		public bool enabled = true;
		public int sortingOrder;
		Material _material;
		public Material sharedMaterial;
		/// <summary>
		/// material hands back sharedMaterial itself here, unlike Unity, which makes an instance
		/// copy on first access.
		/// </summary>
		public Material material { get { return _material ?? (_material = sharedMaterial ?? new Material()); } set { _material = value; } }
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color = Color.white;
	}

	public class MeshRenderer : Renderer { }

	public class TextMesh : Component
	{
		public string text = "";
		public Color color = Color.white;
		public int fontSize;
		public Font font;
		public TextAnchor anchor;
	}

	public class GUIText : Behaviour
	{
		public string text = "";
		public Color color = Color.white;
		public int fontSize;
		public Font font;
		public Vector2 pixelOffset;
		public TextAnchor anchor;
	}

	public class Font : Object { }

	public class TextAsset : Object
	{
		public string text { get; internal set; }
	}

	public class GUIStyleState { public Color textColor = Color.white; }

	public class GUIStyle
	{
		public int fontSize;
		public Font font;
		public TextAnchor alignment;
		public GUIStyleState normal = new GUIStyleState();
	}

	public static class GUI
	{
		/// <summary>The labels drawn in the last OnGUI, kept for the host.</summary>
		public static readonly List<string> labels = new List<string>();
		public static void Label(Rect position, string text) { labels.Add(text); }
		public static void Label(Rect position, string text, GUIStyle style) { labels.Add(text); }
	}

	public class AudioClip : Object
	{
		public float length;
		public static AudioClip Create(string name, float length) { return new AudioClip { name = name, length = length }; }
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f, pitch = 1f;
		public bool loop, mute;
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
		public void Pause() { isPlaying = false; }
		public void Stop() { isPlaying = false; }
		/// <summary>
		/// PlayOneShot does nothing here, unlike Unity, which plays the clip once.
		/// </summary>
		public void PlayOneShot(AudioClip c) { }
		public void PlayOneShot(AudioClip c, float volumeScale) { }
	}

	public static class AudioListener { public static float volume = 1f; }

	public class Animator : Behaviour
	{
		internal readonly Dictionary<string, string> events = new Dictionary<string, string>();
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
		readonly Dictionary<string, float> floats = new Dictionary<string, float>();
		public float speed = 1f;

		public void SetTrigger(string name) { EngineHost.SetTrigger(this, name); }
		public void SetBool(string name, bool value) { bools[name] = value; }
		public bool GetBool(string name) { bool v; bools.TryGetValue(name, out v); return v; }
		public void SetFloat(string name, float value) { floats[name] = value; }
	}
}
