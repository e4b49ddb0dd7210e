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
		public Vector2 texelSize { get { return new Vector2(w == 0 ? 0f : 1f / w, h == 0 ? 0f : 1f / h); } }
		public static AnisotropicFiltering anisotropicFiltering { get; set; } = AnisotropicFiltering.Enable;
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

		public Color[] GetPixels() { return (Color[])pixels.Clone(); }
		public Color[] GetPixels(int miplevel) { return GetPixels(); }
		public Color[] GetPixels(int x, int y, int blockWidth, int blockHeight)
		{
			Color[] result = new Color[blockWidth * blockHeight];
			for (int j = 0; j < blockHeight; j++) for (int i = 0; i < blockWidth; i++) result[j * blockWidth + i] = pixels[(y + j) * w + x + i];
			return result;
		}
		public void SetPixel(int x, int y, Color color) { if (x >= 0 && y >= 0 && x < w && y < h) pixels[y * w + x] = color; }
		public void SetPixels(Color[] colors) { SetPixels(0, 0, w, h, colors); }
		public void SetPixels(Color[] colors, int miplevel) { SetPixels(colors); }
		public void SetPixels(int x, int y, int blockWidth, int blockHeight, Color[] colors)
		{
			if (colors == null || colors.Length < blockWidth * blockHeight) throw new ArgumentException("Array size must be at least width*height");
			for (int j = 0; j < blockHeight; j++) for (int i = 0; i < blockWidth; i++) SetPixel(x + i, y + j, colors[j * blockWidth + i]);
		}
		public void Apply() { }
		public void Apply(bool updateMipmaps) { }
		public void Apply(bool updateMipmaps, bool makeNoLongerReadable) { }
		public bool Resize(int width, int height) { Allocate(width, height); return true; }
		public bool Resize(int width, int height, TextureFormat format, bool hasMipMap) { this.format = format; return Resize(width, height); }
		// Nothing is ever rendered: the screen and render textures read back as opaque black.
		public void ReadPixels(Rect source, int destX, int destY) { ReadPixels(source, destX, destY, true); }
		public void ReadPixels(Rect source, int destX, int destY, bool recalculateMipMaps)
		{
			for (int j = 0; j < (int)source.height; j++) for (int i = 0; i < (int)source.width; i++) SetPixel(destX + i, destY + j, Color.black);
		}

		// Reads 8-bit non-interlaced PNG (grey, RGB, grey+alpha or RGBA); the texture takes its size.
		public bool LoadImage(byte[] data) { return LoadImage(data, false); }
		public bool LoadImage(byte[] data, bool markNonReadable)
		{
			if (data == null || data.Length < 8 || data[0] != 137 || data[1] != 80) return false;
			int width = 0, height = 0, type = 0;
			MemoryStream idat = new MemoryStream();
			for (int at = 8; at + 8 <= data.Length;)
			{
				int len = (data[at] << 24) | (data[at + 1] << 16) | (data[at + 2] << 8) | data[at + 3];
				string kind = Encoding.ASCII.GetString(data, at + 4, 4);
				if (kind == "IHDR")
				{
					width = (data[at + 8] << 24) | (data[at + 9] << 16) | (data[at + 10] << 8) | data[at + 11];
					height = (data[at + 12] << 24) | (data[at + 13] << 16) | (data[at + 14] << 8) | data[at + 15];
					if (data[at + 16] != 8 || data[at + 20] != 0) return false;
					type = data[at + 17];
				}
				else if (kind == "IDAT") idat.Write(data, at + 8, len);
				else if (kind == "IEND") break;
				at += 12 + len;
			}
			int bpp = type == 0 ? 1 : type == 2 ? 3 : type == 4 ? 2 : type == 6 ? 4 : 0;
			if (bpp == 0 || width <= 0 || height <= 0) return false;
			idat.Position = 0;
			MemoryStream raw = new MemoryStream();
			using (ZLibStream zs = new ZLibStream(idat, CompressionMode.Decompress)) zs.CopyTo(raw);
			byte[] r = raw.ToArray();
			int stride = width * bpp;
			byte[] prev = new byte[stride], row = new byte[stride];
			Allocate(width, height);
			for (int y = 0; y < height; y++)
			{
				int f = r[y * (stride + 1)];
				Array.Copy(r, y * (stride + 1) + 1, row, 0, stride);
				for (int i = 0; i < stride; i++)
				{
					int a = i >= bpp ? row[i - bpp] : 0, b = prev[i], c = i >= bpp ? prev[i - bpp] : 0;
					int p = a + b - c, pa = Math.Abs(p - a), pb = Math.Abs(p - b), pc = Math.Abs(p - c);
					int add = f == 1 ? a : f == 2 ? b : f == 3 ? (a + b) / 2 : f == 4 ? (pa <= pb && pa <= pc ? a : pb <= pc ? b : c) : 0;
					row[i] = (byte)(row[i] + add);
				}
				for (int x = 0; x < width; x++)
				{
					int o = x * bpp;
					Color32 c = bpp == 1 ? new Color32(row[o], row[o], row[o], 255) : bpp == 2 ? new Color32(row[o], row[o], row[o], row[o + 1])
						: bpp == 3 ? new Color32(row[o], row[o + 1], row[o + 2], 255) : new Color32(row[o], row[o + 1], row[o + 2], row[o + 3]);
					pixels[(height - 1 - y) * width + x] = c;
				}
				byte[] t = prev; prev = row; row = t;
			}
			format = TextureFormat.RGBA32;
			return true;
		}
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

		public RenderTexture(int width, int height, int depth) : this(width, height, depth, RenderTextureFormat.Default) { }
		public RenderTexture(int width, int height, int depth, RenderTextureFormat format) { w = width; h = height; this.depth = depth; this.format = format; }
		public RenderTexture(int width, int height, int depth, RenderTextureFormat format, RenderTextureReadWrite readWrite) : this(width, height, depth, format) { }

		public bool Create() { return true; }
		public void Release() { }

		// Released temporaries are handed out again for a request of the same size and format.
		public static RenderTexture GetTemporary(int width, int height) { return GetTemporary(width, height, 0, RenderTextureFormat.Default); }
		public static RenderTexture GetTemporary(int width, int height, int depthBuffer) { return GetTemporary(width, height, depthBuffer, RenderTextureFormat.Default); }
		public static RenderTexture GetTemporary(int width, int height, int depthBuffer, RenderTextureFormat format, RenderTextureReadWrite readWrite = RenderTextureReadWrite.Default, int antiAliasing = 1)
		{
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
		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit) { return Create(texture, rect, pivot, pixelsPerUnit, 0, SpriteMeshType.Tight, Vector4.zero); }
		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit, uint extrude) { return Create(texture, rect, pivot, pixelsPerUnit, extrude, SpriteMeshType.Tight, Vector4.zero); }
		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit, uint extrude, SpriteMeshType meshType) { return Create(texture, rect, pivot, pixelsPerUnit, extrude, meshType, Vector4.zero); }
		// pivot is normalized in the rect; the sprite keeps it in pixels as Unity reports it.
		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit, uint extrude, SpriteMeshType meshType, Vector4 border)
		{
			return new Sprite { tex = texture, spriteRect = rect, pivotPixels = new Vector2(pivot.x * rect.width, pivot.y * rect.height), ppu = pixelsPerUnit, spriteBorder = border, name = "" };
		}

		public Texture2D texture { get { return tex; } }
		public Rect rect { get { return spriteRect; } }
		public Rect textureRect { get { return spriteRect; } }
		public Vector2 textureRectOffset { get { return Vector2.zero; } }
		public Vector2 pivot { get { return pivotPixels; } }
		public float pixelsPerUnit { get { return ppu; } }
		public Vector4 border { get { return spriteBorder; } }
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
		public Material material { get; set; }
		public bool dynamic { get { return true; } }
		public int fontSize { get; set; }
	}

	public partial class TextAsset : Object
	{
		readonly byte[] data;
		public TextAsset() : this("") { }
		public TextAsset(string text) { data = Encoding.UTF8.GetBytes(text ?? ""); }
		// For the host: an asset made of raw bytes (a binary file renamed .bytes in Unity).
		public TextAsset(byte[] bytes) { data = bytes ?? new byte[0]; }
		public string text { get { return Encoding.UTF8.GetString(data); } }
		public byte[] bytes { get { return (byte[])data.Clone(); } }
		public override string ToString() { return text; }
	}
}
