// NGUI stand-in: UIPanel (a rect that groups widgets: alpha and depth for the widgets under it) and UIRoot (scales the UI so one unit is one pixel).
using UnityEngine;

public partial class UIPanel : UIRect
{
	[SerializeField] float mAlpha = 1f;
	[SerializeField] int mDepth = 0;
	// The clip rectangle as centre (x, y) and size (z, w); finalClip is the rectangle this game's panels clip with.
	public Vector4 baseClipRegion;
	public Vector4 finalClip;
	int mAlphaFrameID = -1;
	Vector3[] mCorners = new Vector3[4];

	public float alpha { get { return mAlpha; } set { float val = Mathf.Clamp01(value); if (mAlpha != val) { mAlpha = val; Invalidate(true); } } }
	public override float LCOMJCFGAHH { get { return alpha; } set { alpha = value; } }
	public int depth { get { return mDepth; } set { mDepth = value; } }

	public override float CalculateFinalAlpha(int frameID)
	{
		if (mAlphaFrameID != frameID)
		{
			mAlphaFrameID = frameID;
			UIRect pt = LLMJDACPEOM;
			finalAlpha = pt != null ? pt.CalculateFinalAlpha(frameID) * mAlpha : mAlpha;
		}
		return finalAlpha;
	}

	// An unclipped panel spans its camera's view.
	public override Vector3[] LCGPKJEJDID { get { return Corners(AMAGNKDMAAI); } }
	public override Vector3[] IJNDEEHMCKE { get { return Corners(null); } }
	Vector3[] Corners(Transform relativeTo)
	{
		Camera cam = JHBFGGFCPEI;
		if (cam == null) { Vector3 p = AMAGNKDMAAI.position; for (int i = 0; i < 4; ++i) mCorners[i] = relativeTo != null ? relativeTo.InverseTransformPoint(p) : p; return mCorners; }
		float z = MPNIMFFIEAE;
		mCorners[0] = cam.ViewportToWorldPoint(new Vector3(0f, 0f, z)); mCorners[1] = cam.ViewportToWorldPoint(new Vector3(0f, 1f, z));
		mCorners[2] = cam.ViewportToWorldPoint(new Vector3(1f, 1f, z)); mCorners[3] = cam.ViewportToWorldPoint(new Vector3(1f, 0f, z));
		if (relativeTo != null) for (int i = 0; i < 4; ++i) mCorners[i] = relativeTo.InverseTransformPoint(mCorners[i]);
		return mCorners;
	}

	// Makes every widget under this panel rebuild.
	public void Refresh() { foreach (UIWidget w in GetComponentsInChildren<UIWidget>(true)) w.MarkAsChanged(); }

	protected override void EJCAJCFBAGJ() { }
	// Without clipping a panel has no rectangle of its own to anchor or set.
	protected override void JBGLILOIKOC() { }
	public override void SetRect(float x, float y, float width, float height) { }
}

public partial class UIRoot : MonoBehaviour
{
	public enum Scaling { Flexible, Constrained, ConstrainedOnMobiles }

	public Scaling scalingStyle = Scaling.Flexible;
	public int manualHeight = 720;
	public int minimumHeight = 320;
	public int maximumHeight = 1536;

	// The UI's height in virtual pixels: the screen's (within the limits) when flexible, else manualHeight.
	public int activeHeight
	{
		get
		{
			if (scalingStyle == Scaling.Constrained || (scalingStyle == Scaling.ConstrainedOnMobiles && Application.isMobilePlatform)) return manualHeight;
			return Mathf.Clamp(Screen.height, minimumHeight, maximumHeight);
		}
	}
	// UI units per screen pixel.
	public float pixelSizeAdjustment { get { return (float)activeHeight / Mathf.Max(2, Screen.height); } }

	void Start() { UpdateScale(); }
	void Update() { UpdateScale(); }

	// A camera of orthographic size 1 then shows activeHeight units of the UI from bottom to top.
	public void UpdateScale()
	{
		float size = 2f / activeHeight;
		if (transform.localScale != new Vector3(size, size, size)) transform.localScale = new Vector3(size, size, size);
	}
}
