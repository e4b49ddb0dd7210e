// NGUI stand-in: UIAtlas (a material plus named sprite rectangles), UISpriteData and UITexture (a widget showing a whole texture).
using System.Collections.Generic;
using UnityEngine;

public partial class UISpriteData
{
	public string name = "Sprite";
	public int x, y, width, height;
	public int borderLeft, borderRight, borderTop, borderBottom;
	public int paddingLeft, paddingRight, paddingTop, paddingBottom;

	public bool hasBorder { get { return (borderLeft | borderRight | borderTop | borderBottom) != 0; } }
	public bool hasPadding { get { return (paddingLeft | paddingRight | paddingTop | paddingBottom) != 0; } }
}

public partial class UIAtlas : MonoBehaviour
{
	[SerializeField] Material material_;
	[SerializeField] List<UISpriteData> mSprites = new List<UISpriteData>();
	[SerializeField] float mPixelSize = 1f;

	public Material material { get { return material_; } set { material_ = value; } }
	public Material spriteMaterial { get { return material_; } set { material_ = value; } }
	public List<UISpriteData> spriteList { get { return mSprites; } set { mSprites = value; } }
	public float pixelSize { get { return mPixelSize; } set { mPixelSize = Mathf.Clamp(value, 0.25f, 4f); } }
	public Texture texture { get { return material_ != null ? material_.mainTexture : null; } }
	public bool premultipliedAlpha { get { return material_ != null && material_.shader != null && material_.shader.name.Contains("Premultiplied"); } }
	public List<UISpriteData> HNNDMBNOHJJ { get { return spriteList; } set { spriteList = value; } }
	public Material OKLKDPHAGKB { get { return spriteMaterial; } set { spriteMaterial = value; } }
	public float CGIJPANFGED { get { return pixelSize; } }
	public bool MFBNIBFBCNK { get { return premultipliedAlpha; } }

	public UISpriteData GetSprite(string name)
	{
		if (string.IsNullOrEmpty(name)) return null;
		foreach (UISpriteData s in mSprites) if (s != null && s.name == name) return s;
		return null;
	}
}

public partial class UITexture : UIBasicSprite
{
	[SerializeField] Texture mTexture;
	[SerializeField] Material mMat;
	[SerializeField] Shader mShader;
	[SerializeField] Vector4 mBorder = Vector4.zero;
	[SerializeField] Rect mRect = new Rect(0f, 0f, 1f, 1f);

	public override Texture NCGDNCMNBJK
	{
		get { if (mTexture != null) return mTexture; return mMat != null ? mMat.mainTexture : null; }
		set { if (mTexture != value) { RemoveFromPanel(); mTexture = value; MarkAsChanged(); } }
	}
	public override Material OHDEMCOOALJ { get { return mMat; } set { if (mMat != value) { RemoveFromPanel(); mShader = null; mMat = value; MarkAsChanged(); } } }
	public override Shader HNNHIOEMDGI { get { return mMat != null ? mMat.shader : mShader; } set { if (mShader != value) { RemoveFromPanel(); mShader = value; if (mMat == null) MarkAsChanged(); } } }
	public override Vector4 KABABPBJEJG { get { return mBorder; } set { if (mBorder != value) { mBorder = value; MarkAsChanged(); } } }
	public Rect uvRect { get { return mRect; } set { if (mRect != value) { mRect = value; MarkAsChanged(); } } }

	// A texture is pixel-perfect at its own size.
	public override void MakePixelPerfect()
	{
		base.MakePixelPerfect();
		Texture tex = mainTexture;
		if (tex == null || mType == ACNJJCFKLKF.Tiled) return;
		int w = Mathf.RoundToInt(tex.width * mRect.width), h = Mathf.RoundToInt(tex.height * mRect.height);
		if ((w & 1) == 1) ++w;
		if ((h & 1) == 1) ++h;
		width = w; height = h;
	}

	public override void OnFill(BNBIDMCCDEF<Vector3> verts, BNBIDMCCDEF<Vector2> uvs, BNBIDMCCDEF<Color> cols)
	{
		Texture tex = mainTexture;
		if (tex == null) return;
		Rect outer = mRect;
		Rect inner = Rect.MinMaxRect(mRect.xMin + mBorder.x / tex.width, mRect.yMin + mBorder.y / tex.height, mRect.xMax - mBorder.z / tex.width, mRect.yMax - mBorder.w / tex.height);
		int offset = verts.size;
		FDEHCLNPHJJ(verts, uvs, cols, outer, inner);
		if (onPostFill != null) onPostFill(this, offset, verts, uvs, cols);
	}
}
