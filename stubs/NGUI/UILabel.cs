// NGUI stand-in: UILabel, a widget that holds its text; UpdateNGUIText hands its layout settings to NGUIText.
using UnityEngine;

public partial class UILabel : UIWidget
{
	public enum Overflow { ShrinkContent, ClampContent, ResizeFreely, ResizeHeight }

	[SerializeField] string mText = "";
	[SerializeField] Font mTrueTypeFont;
	[SerializeField] Object mFont;
	[SerializeField] int mFontSize = 16;
	[SerializeField] int mSpacingY = 0;
	[SerializeField] bool mEncoding = true;
	[SerializeField] Overflow mOverflow = Overflow.ShrinkContent;
	[SerializeField] Color mEffectColor = Color.black;
	// This game's labels carry an extra width offset in pixels; it is kept as set.
	public int pixelWidthOffset;

	public string text { get { return mText; } set { if (value == null) value = ""; if (mText != value) { mText = value; MarkAsChanged(); } } }
	public int fontSize { get { return mFontSize; } set { value = Mathf.Clamp(value, 0, 256); if (mFontSize != value) { mFontSize = value; MarkAsChanged(); } } }
	public int spacingY { get { return mSpacingY; } set { if (mSpacingY != value) { mSpacingY = value; MarkAsChanged(); } } }
	public bool supportEncoding { get { return mEncoding; } set { if (mEncoding != value) { mEncoding = value; MarkAsChanged(); } } }
	public Overflow overflowMethod { get { return mOverflow; } set { if (mOverflow != value) { mOverflow = value; MarkAsChanged(); } } }
	public Color effectColor { get { return mEffectColor; } set { if (mEffectColor != value) { mEffectColor = value; MarkAsChanged(); } } }
	public Font trueTypeFont { get { return mTrueTypeFont; } set { if (mTrueTypeFont != value) { mTrueTypeFont = value; mFont = null; MarkAsChanged(); } } }
	// The bitmap font if there is one, else the dynamic font.
	public Object ambigiousFont { get { return mFont != null ? mFont : mTrueTypeFont; } set { if (value is Font) trueTypeFont = (Font)value; else { mFont = value; MarkAsChanged(); } } }

	// Hands this label's settings to NGUIText before a layout call: the region is the label's rectangle, unbounded where the label grows.
	public void UpdateNGUIText()
	{
		NGUIText.fontSize = mFontSize;
		NGUIText.spacingX = 0f;
		NGUIText.spacingY = mSpacingY;
		NGUIText.maxLines = 0;
		NGUIText.encoding = mEncoding;
		NGUIText.rectWidth = mWidth;
		NGUIText.rectHeight = mHeight;
		NGUIText.regionWidth = mOverflow == Overflow.ResizeFreely ? 1000000 : mWidth;
		NGUIText.regionHeight = mOverflow == Overflow.ResizeFreely || mOverflow == Overflow.ResizeHeight ? 1000000 : mHeight;
	}
}
