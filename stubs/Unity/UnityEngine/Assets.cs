// Stand-in for Unity's asset and renderer classes (UnityEngine): blank textures, sprites, materials, silent audio.
using System.Text;

namespace UnityEngine
{
	public class TextAsset : Object
	{
		readonly byte[] data;
		public TextAsset(string name, byte[] data) { this.name = name; this.data = data; }
		public string text { get { return Encoding.UTF8.GetString(data); } }
	}

	public class Texture : Object
	{
		public int width = 1, height = 1;
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
		/// <summary>
		/// Any non-empty bytes count as loaded and the size is left as it was, whereas Unity
		/// decodes image data and resizes the texture.
		/// </summary>
		public bool LoadImage(byte[] data) { return data != null && data.Length > 0; }
	}

	public class Sprite : Object
	{
		public Texture2D texture { get; private set; }
		public Rect rect { get; private set; }
		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit) { return new Sprite { texture = texture, rect = rect, name = texture.name }; }
	}

	public class Shader : Object
	{
		/// <summary>
		/// Unity returns null for a shader it cannot find; this stub always makes one.
		/// </summary>
		public static Shader Find(string name) { return new Shader { name = name }; }
	}

	public class Material : Object
	{
		public Shader shader;
		public int renderQueue = 2000;
		public Material(Shader shader) { this.shader = shader; }
		public void SetTextureOffset(string propertyName, Vector2 offset) { }
		public void SetTextureScale(string propertyName, Vector2 scale) { }
	}

	public class AudioClip : Object { }

	public class ScriptableObject : Object
	{
		public static T CreateInstance<T>() where T : ScriptableObject, new() { return new T(); }
	}

	public class Renderer : Component
	{
		public Material material = new Material(null);
		public int sortingOrder;
	}
	public class MeshRenderer : Renderer { }
	public class LineRenderer : Renderer { }
	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color = Color.white;
	}

	[RequireComponent(typeof(Renderer))]
	public class ParticleSystem : Component
	{
		public float duration = 5f;
		public bool loop;
		double startedAt = Time.now;
		public bool isPlaying { get { return loop || Time.now < startedAt + duration; } }
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public float volume = 1f;
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = clip != null; }
		public void PlayDelayed(float delay) { Play(); }
		public void Stop() { isPlaying = false; }
	}

	public class Collider : Component { }
	public class BoxCollider : Collider
	{
		public Vector3 center;
	}
	// Orthographic camera over the fixed-size screen.
	public class Camera : Behaviour
	{
		public float orthographicSize = 1f;
		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			float h = orthographicSize, w = h * Screen.width / Screen.height;
			Vector3 local = new Vector3((p.x / Screen.width * 2f - 1f) * w, (p.y / Screen.height * 2f - 1f) * h, p.z);
			return transform.position + transform.rotation * local;
		}
	}
}
