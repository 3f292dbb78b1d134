// Part of the stand-in for the Unity engine: built-in components and assets (no pixels are drawn).
using System;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float fieldOfView = 60;
		public float orthographicSize = 5;
		public int cullingMask = -1;
		public RenderTexture targetTexture;

		// Nothing is drawn.
		public void Render()
		{
		}

		// Plain mapping: world x, y are the screen x, y (the project reads no z).
		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			return new Vector3(position.x, position.y);
		}

		public Vector3 ScreenToViewportPoint(Vector3 position)
		{
			return new Vector3(position.x / Screen.width, position.y / Screen.height, position.z);
		}
	}

	public class Renderer : Component
	{
		Material shared = new Material("Default-Material");
		bool instanced;
		bool enabledFlag = true;

		public bool enabled { get { return enabledFlag; } set { enabledFlag = value; } }

		public Material sharedMaterial
		{
			get { return shared; }
			set
			{
				shared = value;
				instanced = false;
			}
		}

		// As in Unity: reading material gives this renderer its own copy of the shared material.
		public Material material
		{
			get
			{
				if (shared != null && !instanced)
				{
					shared = new Material(shared);
					shared.name = shared.name + " (Instance)";
					instanced = true;
				}
				return shared;
			}
			set { sharedMaterial = value; }
		}
	}

	public class MeshRenderer : Renderer
	{
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color = Color.white;
	}

	public class TextMesh : Component
	{
		public string text = string.Empty;
		public Color color = Color.white;
		public float characterSize = 1;
		public float lineSpacing = 1;
		public int fontSize;
	}

	public class Collider : Component
	{
		bool enabledFlag = true;

		public bool enabled { get { return enabledFlag; } set { enabledFlag = value; } }
	}

	public class BoxCollider : Collider
	{
		public Vector3 size = Vector3.one;
	}

	public class MeshCollider : Collider
	{
	}

	public class Collider2D : Behaviour
	{
	}

	public class BoxCollider2D : Collider2D
	{
	}

	public class Light : Behaviour
	{
		public float intensity = 1;
		public float shadowStrength = 1;
	}

	public class Animator : Behaviour
	{
	}

	public static class RenderSettings
	{
		public static float ambientIntensity = 1;
	}

	public class Material : Object
	{
		public Color color = Color.white;

		public Material(Material source)
		{
			name = source.name;
			color = source.color;
		}

		internal Material(string name)
		{
			this.name = name;
		}
	}

	public class Sprite : Object
	{
		internal Sprite(string name)
		{
			this.name = name;
		}
	}

	public class TextAsset : Object
	{
		readonly byte[] data;

		internal TextAsset(string name, byte[] data)
		{
			this.name = name;
			this.data = data;
		}

		public byte[] bytes { get { return (byte[])data.Clone(); } }
	}

	public class Texture : Object
	{
		int w;
		int h;

		public virtual int width { get { return w; } set { w = value; } }
		public virtual int height { get { return h; } set { h = value; } }
	}

	public class RenderTexture : Texture
	{
		public static RenderTexture active;

		/// <summary>
		/// The depth argument is ignored here, and no buffer is made; in Unity it sets the bit
		/// count of the depth buffer.
		/// </summary>
		public RenderTexture(int width, int height, int depth)
		{
			this.width = width;
			this.height = height;
		}
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
		}

		// Nothing is rendered, so there is nothing to read.
		public void ReadPixels(Rect source, int destX, int destY)
		{
		}

		/// <summary>
		/// This does nothing here, whereas Unity uploads the changed pixels to the texture on the
		/// GPU.
		/// </summary>
		public void Apply()
		{
		}

		// A valid PNG of the texture's size: 8-bit RGBA, every pixel blank.
		public byte[] EncodeToPNG()
		{
			MemoryStream png = new MemoryStream();
			png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 }, 0, 8);
			byte[] header = new byte[13];
			WriteInt(header, 0, width);
			WriteInt(header, 4, height);
			header[8] = 8;
			header[9] = 6;
			WriteChunk(png, "IHDR", header);
			MemoryStream compressed = new MemoryStream();
			using (ZLibStream z = new ZLibStream(compressed, CompressionLevel.Optimal, true))
			{
				byte[] row = new byte[1 + width * 4];
				for (int y = 0; y < height; y++)
					z.Write(row, 0, row.Length);
			}
			WriteChunk(png, "IDAT", compressed.ToArray());
			WriteChunk(png, "IEND", new byte[0]);
			return png.ToArray();
		}

		static void WriteInt(byte[] b, int at, int v)
		{
			b[at] = (byte)(v >> 24);
			b[at + 1] = (byte)(v >> 16);
			b[at + 2] = (byte)(v >> 8);
			b[at + 3] = (byte)v;
		}

		static void WriteChunk(Stream s, string type, byte[] data)
		{
			byte[] len = new byte[4];
			WriteInt(len, 0, data.Length);
			s.Write(len, 0, 4);
			byte[] typeAndData = new byte[4 + data.Length];
			Encoding.ASCII.GetBytes(type, 0, 4, typeAndData, 0);
			Array.Copy(data, 0, typeAndData, 4, data.Length);
			s.Write(typeAndData, 0, typeAndData.Length);
			byte[] crc = new byte[4];
			WriteInt(crc, 0, (int)Crc32(typeAndData));
			s.Write(crc, 0, 4);
		}

		static uint Crc32(byte[] data)
		{
			uint c = 0xFFFFFFFF;
			foreach (byte b in data)
			{
				c ^= b;
				for (int k = 0; k < 8; k++)
					c = (c & 1) != 0 ? 0xEDB88320 ^ (c >> 1) : c >> 1;
			}
			return c ^ 0xFFFFFFFF;
		}
	}
}
