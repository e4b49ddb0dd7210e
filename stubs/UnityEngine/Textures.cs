// Engine stand-in: textures that hold their pixels, render textures (no content), sprites, fonts and text assets.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace UnityEngine
{
	public enum FilterMode { Point = 0, Bilinear = 1, Trilinear = 2 }
	public enum TextureWrapMode { Repeat = 0, Clamp = 1, Mirror = 2, MirrorOnce = 3 }
	public enum TextureFormat { Alpha8 = 1, ARGB4444 = 2, RGB24 = 3, RGBA32 = 4, ARGB32 = 5, RGB565 = 7, R16 = 9, DXT1 = 10, DXT5 = 12, RGBA4444 = 13, BGRA32 = 14, RHalf = 15, RGHalf = 16, RGBAHalf = 17, RFloat = 18, RGFloat = 19, RGBAFloat = 20, PVRTC_RGB2 = 30, PVRTC_RGBA2 = 31, PVRTC_RGB4 = 32, PVRTC_RGBA4 = 33, ETC_RGB4 = 34, ETC2_RGB = 45, ETC2_RGBA8 = 47 }
	public enum RenderTextureFormat { ARGB32 = 0, Depth = 1, ARGBHalf = 2, Shadowmap = 3, RGB565 = 4, ARGB4444 = 5, ARGB1555 = 6, Default = 7, ARGB2101010 = 8, DefaultHDR = 9, ARGBFloat = 11, RGFloat = 12, RGHalf = 13, RFloat = 14, RHalf = 15, R8 = 16, ARGBInt = 17, RGInt = 18, RInt = 19 }
	public enum RenderTextureReadWrite { Default = 0, Linear = 1, sRGB = 2 }

	public partial class Texture : Object
	{
		internal int w, h;
		public virtual int width { get { return w; } set { throw new NotImplementedException(); } }
		public virtual int height { get { return h; } set { throw new NotImplementedException(); } }
		public FilterMode filterMode { get; set; } = FilterMode.Bilinear;
		public TextureWrapMode wrapMode { get; set; } = TextureWrapMode.Repeat;
	}
	public enum AnisotropicFiltering { Disable = 0, Enable = 1, ForceEnable = 2 }

	public partial class Texture2D : Texture
	{
		Color[] pixels;
		public TextureFormat format { get; private set; }
		public int mipmapCount { get; private set; }

		public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true, false) { }
		public Texture2D(int width, int height, TextureFormat format, bool mipmap) : this(width, height, format, mipmap, false) { }
		public Texture2D(int width, int height, TextureFormat format, bool mipmap, bool linear)
		{
			Allocate(width, height);
			this.format = format;
			mipmapCount = mipmap ? 1 + (int)Math.Floor(Math.Log(Math.Max(1, Math.Max(width, height)), 2)) : 1;
		}
		void Allocate(int width, int height) { w = Math.Max(0, width); h = Math.Max(0, height); pixels = new Color[w * h]; }

		public void SetPixel(int x, int y, Color color) { if (x >= 0 && y >= 0 && x < w && y < h) pixels[y * w + x] = color; }
		public void SetPixels(Color[] colors) { SetPixels(0, 0, w, h, colors); }
		public void SetPixels(int x, int y, int blockWidth, int blockHeight, Color[] colors)
		{
			if (colors == null || colors.Length < blockWidth * blockHeight) throw new ArgumentException("Array size must be at least width*height");
			for (int j = 0; j < blockHeight; j++) for (int i = 0; i < blockWidth; i++) SetPixel(x + i, y + j, colors[j * blockWidth + i]);
		}
		/// <summary>
		/// Does nothing, since the pixels live in the array above; Unity uploads them to the GPU
		/// here.
		/// </summary>
		public void Apply() { }
	}

	public partial class RenderTexture : Texture
	{
		static readonly List<RenderTexture> pool = new List<RenderTexture>();
		public RenderTextureFormat format { get; set; }
		public int depth { get; set; }
		public int antiAliasing { get; set; } = 1;
		public override int width { get { return w; } set { w = value; } }
		public override int height { get { return h; } set { h = value; } }
		public static RenderTexture active { get; set; }

		public RenderTexture(int width, int height, int depth, RenderTextureFormat format) { w = width; h = height; this.depth = depth; this.format = format; }

		/// <summary>
		/// Allocates nothing and always returns true, unlike Unity, which creates the GPU texture;
		/// the texture never holds content.
		/// </summary>
		public bool Create() { return true; }

		// Released temporaries are handed out again for a request of the same size and format.
		public static RenderTexture GetTemporary(int width, int height, int depthBuffer, RenderTextureFormat format, RenderTextureReadWrite readWrite = RenderTextureReadWrite.Default, int antiAliasing = 1)
		{
			// The readWrite argument is ignored, both when matching a pooled texture and when
			// creating a new one.
			RenderTexture rt = pool.Find(t => !t.destroyed && t.w == width && t.h == height && t.depth == depthBuffer && t.format == format && t.antiAliasing == antiAliasing);
			if (rt != null) { pool.Remove(rt); return rt; }
			rt = new RenderTexture(width, height, depthBuffer, format) { antiAliasing = antiAliasing, name = "TempBuffer" };
			rt.Create();
			return rt;
		}
		public static void ReleaseTemporary(RenderTexture temp)
		{
			if (temp != null && !pool.Contains(temp)) pool.Add(temp);
		}
	}

	public partial class Sprite : Object
	{
		Texture2D tex;
		Rect spriteRect;
		Vector2 pivotPixels;
		float ppu = 100f;
		Vector4 spriteBorder;

		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) { return Create(texture, rect, pivot, 100f, 0, SpriteMeshType.Tight, Vector4.zero); }
		// pivot is normalized in the rect; the sprite keeps it in pixels as Unity reports it.
		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit, uint extrude, SpriteMeshType meshType, Vector4 border)
		{
			// extrude and meshType are ignored; only the rect, pivot, pixels per unit and border
			// are kept.
			return new Sprite { tex = texture, spriteRect = rect, pivotPixels = new Vector2(pivot.x * rect.width, pivot.y * rect.height), ppu = pixelsPerUnit, spriteBorder = border, name = "" };
		}

		public Texture2D texture { get { return tex; } }
		public Rect rect { get { return spriteRect; } }
		/// <summary>
		/// Same as rect, with a zero offset below, as for an unpacked sprite; Unity differs for
		/// packed or trimmed sprites.
		/// </summary>
		public Rect textureRect { get { return spriteRect; } }
		public Vector2 textureRectOffset { get { return Vector2.zero; } }
		public Bounds bounds
		{
			get
			{
				Vector3 size = new Vector3(spriteRect.width / ppu, spriteRect.height / ppu, 0.2f);
				Vector3 center = new Vector3((spriteRect.width * 0.5f - pivotPixels.x) / ppu, (spriteRect.height * 0.5f - pivotPixels.y) / ppu, 0f);
				return new Bounds(center, size);
			}
		}
	}
	public enum SpriteMeshType { FullRect = 0, Tight = 1 }

	public partial class Font : Object
	{
		public Font() { }
		public Font(string name) { this.name = name; }
	}

	public partial class TextAsset : Object
	{
		readonly byte[] data;
		public TextAsset() : this("") { }
		public TextAsset(string text) { data = Encoding.UTF8.GetBytes(text ?? ""); }
		// For the host: an asset made of raw bytes (a binary file renamed .bytes in Unity).
		public string text { get { return Encoding.UTF8.GetString(data); } }
		public byte[] bytes { get { return (byte[])data.Clone(); } }
		public override string ToString() { return text; }
	}
}
