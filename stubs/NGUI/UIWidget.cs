// NGUI stand-in: UIWidget (a sized, pivoted, coloured rectangle with anchors, on UIRect from src) and UIBasicSprite (sprite type, flip and fill).
using UnityEngine;

public abstract partial class UIWidget : UIRect
{
	public enum Pivot { TopLeft, Top, TopRight, Left, Center, Right, BottomLeft, Bottom, BottomRight }
	public delegate void OnPostFillCallback(UIWidget widget, int bufferOffset, BNBIDMCCDEF<Vector3> verts, BNBIDMCCDEF<Vector2> uvs, BNBIDMCCDEF<Color> cols);

	[SerializeField] protected Color mColor = Color.white;
	[SerializeField] protected Pivot mPivot = Pivot.Center;
	[SerializeField] protected int mWidth = 100;
	[SerializeField] protected int mHeight = 100;
	[SerializeField] protected int mDepth = 0;
	public bool autoResizeBoxCollider = false;
	public OnPostFillCallback onPostFill;
	[System.NonSerialized] public UIPanel panel;
	[System.NonSerialized] public bool mChanged = true;
	// drawRegion: the part of the rectangle drawn, as (left, bottom, right, top) fractions.
	[SerializeField] protected Vector4 BLIONAFGPCJ = new Vector4(0f, 0f, 1f, 1f);
	[System.NonSerialized] protected Vector3[] mCorners = new Vector3[4];
	int mAlphaFrameID = -1;

	public Color color { get { return mColor; } set { if (mColor != value) { mColor = value; MarkAsChanged(); } } }
	public float alpha { get { return mColor.a; } set { if (mColor.a != value) { mColor.a = value; MarkAsChanged(); } } }
	public override float LCOMJCFGAHH { get { return alpha; } set { alpha = value; } }
	public int depth { get { return mDepth; } set { if (mDepth != value) { mDepth = value; MarkAsChanged(); } } }
	public int raycastDepth { get { return panel != null ? panel.depth * 1000 + mDepth : mDepth; } }

	/// <summary>
	/// Setting width or height only resizes the widget here, while NGUI also moves the anchors of
	/// an anchored widget and honours its aspect-ratio setting.
	/// </summary>
	public int width { get { return mWidth; } set { SetDimensions(value, mHeight); } }
	public int height { get { return mHeight; } set { SetDimensions(mWidth, value); } }
	public int GFMBOGEOPMF { get { return width; } set { width = value; } }
	public int EINOOPAIIPO { get { return height; } set { height = value; } }

	public void SetDimensions(int w, int h)
	{
		w = Mathf.Max(w, ILAEHCIHCFJ);
		h = Mathf.Max(h, HNINNKELAMC);
		if (mWidth == w && mHeight == h) return;
		mWidth = w; mHeight = h;
		if (autoResizeBoxCollider) ResizeCollider();
		MarkAsChanged();
	}

	public Pivot pivot
	{
		get { return mPivot; }
		// Only stores the new pivot, as NGUI's rawPivot does. NGUI's pivot setter also moves the
		// transform so that the widget's corners stay where they were.
		set { if (mPivot != value) { mPivot = value; MarkAsChanged(); } }
	}
	public Vector2 pivotOffset { get { return NGUIMath.GetPivotOffset(mPivot); } }
	public Vector2 IPGLPNCFBAO { get { return pivotOffset; } }

	public Vector4 drawRegion
	{
		get { return BLIONAFGPCJ; }
		set { if (BLIONAFGPCJ != value) { BLIONAFGPCJ = value; if (autoResizeBoxCollider) ResizeCollider(); MarkAsChanged(); } }
	}
	public Vector4 KMHOPBJLDGP { get { return drawRegion; } set { drawRegion = value; } }

	// drawingDimensions: the drawn part in local space as (left, bottom, right, top).
	public virtual Vector4 DODIFLMHBJD
	{
		get
		{
			Vector2 offset = pivotOffset;
			float x0 = -offset.x * mWidth, y0 = -offset.y * mHeight, x1 = x0 + mWidth, y1 = y0 + mHeight;
			return new Vector4(Mathf.Lerp(x0, x1, BLIONAFGPCJ.x), Mathf.Lerp(y0, y1, BLIONAFGPCJ.y), Mathf.Lerp(x0, x1, BLIONAFGPCJ.z), Mathf.Lerp(y0, y1, BLIONAFGPCJ.w));
		}
	}

	// Corners bottom-left, top-left, top-right, bottom-right.
	public Vector3[] localCorners
	{
		get
		{
			Vector2 offset = pivotOffset;
			float x0 = -offset.x * mWidth, y0 = -offset.y * mHeight, x1 = x0 + mWidth, y1 = y0 + mHeight;
			mCorners[0] = new Vector3(x0, y0); mCorners[1] = new Vector3(x0, y1); mCorners[2] = new Vector3(x1, y1); mCorners[3] = new Vector3(x1, y0);
			return mCorners;
		}
	}
	public override Vector3[] LCGPKJEJDID { get { return localCorners; } }
	public Vector3[] worldCorners
	{
		get
		{
			Vector3[] c = localCorners;
			for (int i = 0; i < 4; ++i) c[i] = AMAGNKDMAAI.TransformPoint(c[i]);
			return c;
		}
	}
	public override Vector3[] IJNDEEHMCKE { get { return worldCorners; } }

	// The middles of the left, top, right and bottom edges.
	public override Vector3[] GetSides(Transform relativeTo)
	{
		Vector2 offset = pivotOffset;
		float x0 = -offset.x * mWidth, y0 = -offset.y * mHeight, x1 = x0 + mWidth, y1 = y0 + mHeight;
		float cx = (x0 + x1) * 0.5f, cy = (y0 + y1) * 0.5f;
		Transform t = AMAGNKDMAAI;
		mCorners[0] = t.TransformPoint(new Vector3(x0, cy)); mCorners[1] = t.TransformPoint(new Vector3(cx, y1));
		mCorners[2] = t.TransformPoint(new Vector3(x1, cy)); mCorners[3] = t.TransformPoint(new Vector3(cx, y0));
		if (relativeTo != null) for (int i = 0; i < 4; ++i) mCorners[i] = relativeTo.InverseTransformPoint(mCorners[i]);
		return mCorners;
	}

	// material, mainTexture, shader, border, minWidth, minHeight: what a plain widget has; sprites and textures override them.
	public virtual Material OHDEMCOOALJ { get { return null; } set { throw new System.NotImplementedException(GetType() + " has no material setter"); } }
	public virtual Texture NCGDNCMNBJK { get { Material mat = OHDEMCOOALJ; return mat != null ? mat.mainTexture : null; } set { throw new System.NotImplementedException(GetType() + " has no mainTexture setter"); } }
	public virtual Shader HNNHIOEMDGI { get { Material mat = OHDEMCOOALJ; return mat != null ? mat.shader : null; } set { throw new System.NotImplementedException(GetType() + " has no shader setter"); } }
	public virtual Vector4 KABABPBJEJG { get { return Vector4.zero; } set { } }
	public virtual int ILAEHCIHCFJ { get { return 2; } }
	public virtual int HNINNKELAMC { get { return 2; } }
	public Material material { get { return OHDEMCOOALJ; } set { OHDEMCOOALJ = value; } }
	public Texture mainTexture { get { return NCGDNCMNBJK; } set { NCGDNCMNBJK = value; } }

	/// <summary>
	/// Only raises mChanged, whether or not the widget is active. NGUI first checks that the widget
	/// is active, then also flags its panel so that the draw call is rebuilt.
	/// </summary>
	public virtual void MarkAsChanged() { mChanged = true; }

	public virtual void MakePixelPerfect()
	{
		Transform t = AMAGNKDMAAI;
		Vector3 pos = t.localPosition;
		t.localPosition = new Vector3(Mathf.Round(pos.x), Mathf.Round(pos.y), Mathf.Round(pos.z));
		Vector3 ls = t.localScale;
		t.localScale = new Vector3(Mathf.Sign(ls.x), Mathf.Sign(ls.y), 1f);
	}

	public virtual void OnFill(BNBIDMCCDEF<Vector3> verts, BNBIDMCCDEF<Vector2> uvs, BNBIDMCCDEF<Color> cols) { }

	// Fits a box collider on this object to the drawn rectangle.
	public void ResizeCollider()
	{
		// Fits only a BoxCollider, while NGUI's widget collider update also fits a BoxCollider2D.
		BoxCollider box = GetComponent<BoxCollider>();
		if (box == null) return;
		Vector4 d = DODIFLMHBJD;
		box.center = new Vector3((d.x + d.z) * 0.5f, (d.y + d.w) * 0.5f, box.center.z);
		box.size = new Vector3(d.z - d.x, d.w - d.y, box.size.z);
	}

	public UIPanel CreatePanel()
	{
		// Only looks for a UIPanel among the parents and does not register with it. NGUI also
		// waits until the widget has started, creates a panel when none is found and adds the
		// widget to that panel.
		if (panel == null && enabled && NGUITools.GetActive(gameObject)) panel = NGUITools.FindInParents<UIPanel>(AMAGNKDMAAI);
		return panel;
	}
	/// <summary>
	/// Only clears the reference, while NGUI also removes the widget from the panel's widget list
	/// and drops its draw call.
	/// </summary>
	public void RemoveFromPanel() { panel = null; }

	public override float CalculateFinalAlpha(int frameID)
	{
		if (mAlphaFrameID != frameID)
		{
			mAlphaFrameID = frameID;
			UIRect pt = LLMJDACPEOM;
			// Always multiplies the parent's alpha by this widget's alpha, unlike NGUI, which
			// gives 0 for a widget that is hidden by alpha or is not in front.
			finalAlpha = pt != null ? pt.CalculateFinalAlpha(frameID) * mColor.a : mColor.a;
		}
		return finalAlpha;
	}

	protected override void FBHFNDHBNGJ() { base.FBHFNDHBNGJ(); RemoveFromPanel(); mChanged = true; }
	protected override void EJCAJCFBAGJ() { CreatePanel(); }
	protected override void OLFEOOLEDEG() { if (panel == null) CreatePanel(); }
	protected override void OnDisable() { RemoveFromPanel(); base.OnDisable(); }

	public override void SetRect(float x, float y, float width, float height)
	{
		Vector2 po = pivotOffset;
		float fx = Mathf.Lerp(x, x + width, po.x), fy = Mathf.Lerp(y, y + height, po.y);
		int finalWidth = Mathf.FloorToInt(width + 0.5f), finalHeight = Mathf.FloorToInt(height + 0.5f);
		if (po.x == 0.5f) finalWidth = (finalWidth >> 1) << 1;
		if (po.y == 0.5f) finalHeight = (finalHeight >> 1) << 1;
		Transform t = AMAGNKDMAAI;
		Vector3 pos = t.localPosition;
		t.localPosition = new Vector3(Mathf.Floor(fx + 0.5f), Mathf.Floor(fy + 0.5f), pos.z);
		// Leaves the anchors untouched, while NGUI's SetRect also moves the anchored sides to
		// match the new rectangle.
		SetDimensions(finalWidth, finalHeight);
	}

	// The anchored sides give the new rectangle: each side sits at its target's edge (or point) plus its offset.
	protected override void JBGLILOIKOC()
	{
		Transform t = AMAGNKDMAAI, parent = t.parent;
		Vector3 pos = t.localPosition;
		Vector2 pvt = pivotOffset;
		float lt = pos.x - pvt.x * mWidth, bt = pos.y - pvt.y * mHeight;
		float rt = lt + mWidth, tt = bt + mHeight;
		if (leftAnchor.target) lt = Side(leftAnchor, parent, true) + leftAnchor.absolute;
		if (rightAnchor.target) rt = Side(rightAnchor, parent, true) + rightAnchor.absolute;
		if (bottomAnchor.target) bt = Side(bottomAnchor, parent, false) + bottomAnchor.absolute;
		if (topAnchor.target) tt = Side(topAnchor, parent, false) + topAnchor.absolute;
		int w = Mathf.FloorToInt(rt - lt + 0.5f), h = Mathf.FloorToInt(tt - bt + 0.5f);
		Vector3 newPos = new Vector3(Mathf.Lerp(lt, rt, pvt.x), Mathf.Lerp(bt, tt, pvt.y), pos.z);
		if (t.localPosition != newPos) t.localPosition = newPos;
		SetDimensions(w, h);
	}

	float Side(AnchorPoint ap, Transform parent, bool horizontal)
	{
		Vector3[] sides = ap.BBBLLIIHHBK(parent);
		if (sides != null) return horizontal ? Mathf.Lerp(sides[0].x, sides[2].x, ap.relative) : Mathf.Lerp(sides[3].y, sides[1].y, ap.relative);
		Vector3 p = PPMFICIAJEO(ap, parent);
		if (ap.targetCam == null) p = parent != null ? parent.InverseTransformPoint(ap.target.position) : ap.target.position;
		return horizontal ? p.x : p.y;
	}
}

public abstract partial class UIBasicSprite : UIWidget
{
	public enum ACNJJCFKLKF { Simple, Sliced, Tiled, Filled, Advanced }
	public enum BACDHEACPHJ { Nothing, Horizontally, Vertically, Both }
	public enum ADOOKKLLILJ { Invisible, Sliced, Tiled }
	public enum FillDirection { Horizontal, Vertical, Radial90, Radial180, Radial360 }

	[SerializeField] protected ACNJJCFKLKF mType = ACNJJCFKLKF.Simple;
	[SerializeField] protected FillDirection mFillDirection = FillDirection.Radial360;
	[SerializeField] protected float mFillAmount = 1f;
	[SerializeField] protected bool mInvert = false;
	[SerializeField] protected BACDHEACPHJ mFlip = BACDHEACPHJ.Nothing;
	[SerializeField] protected bool mApplyGradient = false;
	[SerializeField] protected Color mGradientTop = Color.white;
	[SerializeField] protected Color mGradientBottom = new Color(0.7f, 0.7f, 0.7f);
	public ADOOKKLLILJ centerType = ADOOKKLLILJ.Sliced;

	public ACNJJCFKLKF type { get { return mType; } set { if (mType != value) { mType = value; MarkAsChanged(); } } }
	public FillDirection fillDirection { get { return mFillDirection; } set { if (mFillDirection != value) { mFillDirection = value; MarkAsChanged(); } } }
	public float fillAmount { get { return mFillAmount; } set { float val = Mathf.Clamp01(value); if (mFillAmount != val) { mFillAmount = val; MarkAsChanged(); } } }
	public bool invert { get { return mInvert; } set { if (mInvert != value) { mInvert = value; MarkAsChanged(); } } }
	public bool hasBorder { get { Vector4 br = KABABPBJEJG; return br.x != 0f || br.y != 0f || br.z != 0f || br.w != 0f; } }
	public bool ALABIIGNCBL { get { return hasBorder; } }

	// pixelSize and premultipliedAlpha.
	public virtual float CGIJPANFGED { get { return 1f; } }
	public virtual bool MFBNIBFBCNK { get { Material mat = material; return mat != null && mat.shader != null && mat.shader.name.Contains("Premultiplied"); } }

	// Sliced and advanced sprites are at least as big as their borders.
	public override int ILAEHCIHCFJ { get { return MinSize(base.ILAEHCIHCFJ, KABABPBJEJG.x + KABABPBJEJG.z); } }
	public override int HNINNKELAMC { get { return MinSize(base.HNINNKELAMC, KABABPBJEJG.y + KABABPBJEJG.w); } }
	int MinSize(int min, float borders)
	{
		if (mType != ACNJJCFKLKF.Sliced && mType != ACNJJCFKLKF.Advanced) return min;
		int b = Mathf.RoundToInt(borders * CGIJPANFGED);
		return Mathf.Max(min, (b & 1) == 1 ? b + 1 : b);
	}

	// Fill: one quad over the drawn rectangle with the outer texture coordinates; a filled sprite keeps only
	// the fillAmount part of it (horizontal or vertical, from the far side when inverted; radial fills show all or nothing).
	protected void FDEHCLNPHJJ(BNBIDMCCDEF<Vector3> verts, BNBIDMCCDEF<Vector2> uvs, BNBIDMCCDEF<Color> cols, Rect outer, Rect inner)
	{
		// NGUI builds nine quads from the inner rectangle for Sliced and Advanced sprites, repeats
		// the texture for Tiled sprites and cuts radial fills. This version always emits a single
		// quad and never reads inner.
		Vector4 v = DODIFLMHBJD;
		Vector4 u = new Vector4(outer.xMin, outer.yMin, outer.xMax, outer.yMax);
		if (mFlip == BACDHEACPHJ.Horizontally || mFlip == BACDHEACPHJ.Both) { float t = u.x; u.x = u.z; u.z = t; }
		if (mFlip == BACDHEACPHJ.Vertically || mFlip == BACDHEACPHJ.Both) { float t = u.y; u.y = u.w; u.w = t; }
		if (mType == ACNJJCFKLKF.Filled)
		{
			if (mFillAmount < 0.001f) return;
			if (mFillDirection == FillDirection.Horizontal)
			{
				if (mInvert) { v.x = v.z - (v.z - v.x) * mFillAmount; u.x = u.z - (u.z - u.x) * mFillAmount; }
				else { v.z = v.x + (v.z - v.x) * mFillAmount; u.z = u.x + (u.z - u.x) * mFillAmount; }
			}
			else if (mFillDirection == FillDirection.Vertical)
			{
				if (mInvert) { v.y = v.w - (v.w - v.y) * mFillAmount; u.y = u.w - (u.w - u.y) * mFillAmount; }
				else { v.w = v.y + (v.w - v.y) * mFillAmount; u.w = u.y + (u.w - u.y) * mFillAmount; }
			}
		}
		Color c = color;
		c.a = finalAlpha;
		verts.Add(new Vector3(v.x, v.y)); verts.Add(new Vector3(v.x, v.w)); verts.Add(new Vector3(v.z, v.w)); verts.Add(new Vector3(v.z, v.y));
		uvs.Add(new Vector2(u.x, u.y)); uvs.Add(new Vector2(u.x, u.w)); uvs.Add(new Vector2(u.z, u.w)); uvs.Add(new Vector2(u.z, u.y));
		for (int i = 0; i < 4; ++i) cols.Add(mApplyGradient ? c * (i == 1 || i == 2 ? mGradientTop : mGradientBottom) : c);
	}
}
