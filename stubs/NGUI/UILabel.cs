// NGUI stand-in: UILabel, a widget that holds its text and lays it out with NGUIText's stand-in metrics.
using UnityEngine;

public partial class UILabel : UIWidget
{
	public enum Overflow { ShrinkContent, ClampContent, ResizeFreely, ResizeHeight }

	[SerializeField] string mText = "";
	[SerializeField] Font mTrueTypeFont;
	[SerializeField] Object mFont;
	[SerializeField] int mFontSize = 16;
	[SerializeField] int mSpacingX = 0;
	[SerializeField] int mSpacingY = 0;
	[SerializeField] int mMaxLineCount = 0;
	[SerializeField] bool mEncoding = true;
	[SerializeField] Overflow mOverflow = Overflow.ShrinkContent;
	[SerializeField] Color mEffectColor = Color.black;
	string mProcessedText;
	// This game's labels carry an extra width offset in pixels; it is kept as set.
	public int pixelWidthOffset;

	public string text
	{
		get { return mText; }
		set
		{
			if (value == null) value = "";
			if (mText == value) return;
			mText = value;
			mProcessedText = null;
			if (mOverflow == Overflow.ResizeFreely || mOverflow == Overflow.ResizeHeight) ProcessText();
			MarkAsChanged();
		}
	}

	public int fontSize { get { return mFontSize; } set { value = Mathf.Clamp(value, 0, 256); if (mFontSize != value) { mFontSize = value; MarkAsChanged(); } } }
	public int spacingX { get { return mSpacingX; } set { if (mSpacingX != value) { mSpacingX = value; MarkAsChanged(); } } }
	public int spacingY { get { return mSpacingY; } set { if (mSpacingY != value) { mSpacingY = value; MarkAsChanged(); } } }
	public int maxLineCount { get { return mMaxLineCount; } set { if (mMaxLineCount != value) { mMaxLineCount = Mathf.Max(value, 0); MarkAsChanged(); } } }
	public bool supportEncoding { get { return mEncoding; } set { if (mEncoding != value) { mEncoding = value; MarkAsChanged(); } } }
	public Overflow overflowMethod { get { return mOverflow; } set { if (mOverflow != value) { mOverflow = value; MarkAsChanged(); } } }
	public Color effectColor { get { return mEffectColor; } set { if (mEffectColor != value) { mEffectColor = value; MarkAsChanged(); } } }
	public Font trueTypeFont { get { return mTrueTypeFont; } set { if (mTrueTypeFont != value) { mTrueTypeFont = value; mFont = null; MarkAsChanged(); } } }
	// The bitmap font if there is one, else the dynamic font.
	public Object ambigiousFont { get { return mFont != null ? mFont : mTrueTypeFont; } set { if (value is Font) trueTypeFont = (Font)value; else { mFont = value; MarkAsChanged(); } } }

	public override void MarkAsChanged() { mProcessedText = null; base.MarkAsChanged(); }

	// The text as laid out in the label's rectangle: wrapped, and cut to the lines that fit unless the label grows.
	public string processedText { get { if (mProcessedText == null) ProcessText(); return mProcessedText; } }

	void ProcessText()
	{
		UpdateNGUIText();
		NGUIText.WrapText(mText, out mProcessedText, false, true, false);
		if (mOverflow == Overflow.ResizeFreely || mOverflow == Overflow.ResizeHeight)
		{
			string[] lines = mProcessedText.Split('\n');
			int h = Mathf.CeilToInt(lines.Length * NGUIText.finalLineHeight - NGUIText.spacingY);
			int w = mWidth;
			if (mOverflow == Overflow.ResizeFreely) { float widest = 0f; foreach (string l in lines) { float lw = 0f; foreach (char c in NGUIText.StripSymbols(l)) lw += NGUIText.GlyphWidth(c); widest = Mathf.Max(widest, lw); } w = Mathf.CeilToInt(widest); }
			mWidth = Mathf.Max(w, ILAEHCIHCFJ); mHeight = Mathf.Max(h, HNINNKELAMC);
		}
	}

	// Hands this label's settings to NGUIText before a layout call.
	public void UpdateNGUIText()
	{
		NGUIText.fontSize = mFontSize;
		NGUIText.spacingX = mSpacingX;
		NGUIText.spacingY = mSpacingY;
		NGUIText.maxLines = mMaxLineCount;
		NGUIText.encoding = mEncoding;
		NGUIText.rectWidth = mWidth;
		NGUIText.rectHeight = mHeight;
		NGUIText.regionWidth = mOverflow == Overflow.ResizeFreely ? 1000000 : mWidth;
		NGUIText.regionHeight = mOverflow == Overflow.ResizeFreely || mOverflow == Overflow.ResizeHeight ? 1000000 : mHeight;
	}
}
