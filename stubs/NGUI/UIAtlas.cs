// NGUI stand-in: UIAtlas (a material plus named sprite rectangles), UISpriteData and UITexture (a widget showing a texture).
using System.Collections.Generic;
using UnityEngine;

public partial class UISpriteData
{
	public string name = "Sprite";
	public int x, y, width, height;
	public int borderLeft, borderRight, borderTop, borderBottom;
	public int paddingLeft, paddingRight, paddingTop, paddingBottom;

	public bool hasBorder { get { return (borderLeft | borderRight | borderTop | borderBottom) != 0; } }
}

public partial class UIAtlas : MonoBehaviour
{
	public Material material;
	public List<UISpriteData> spriteList = new List<UISpriteData>();
	public float pixelSize = 1f;

	public bool premultipliedAlpha { get { return material != null && material.shader != null && material.shader.name.Contains("Premultiplied"); } }
	public List<UISpriteData> HNNDMBNOHJJ { get { return spriteList; } }
	public Material OKLKDPHAGKB { get { return material; } }
	public float CGIJPANFGED { get { return pixelSize; } }
	public bool MFBNIBFBCNK { get { return premultipliedAlpha; } }

	public UISpriteData GetSprite(string name)
	{
		// NGUI's GetSprite defers to a replacement atlas first; this stub only searches
		// spriteList.
		if (string.IsNullOrEmpty(name)) return null;
		foreach (UISpriteData s in spriteList) if (s != null && s.name == name) return s;
		return null;
	}
}

public partial class UITexture : UIBasicSprite
{
	[SerializeField] Texture mTexture;

	// The texture shown (else the material's).
	public override Texture NCGDNCMNBJK
	{
		get { if (mTexture != null) return mTexture; return base.NCGDNCMNBJK; }
		set { if (mTexture != value) { RemoveFromPanel(); mTexture = value; MarkAsChanged(); } }
	}
}
