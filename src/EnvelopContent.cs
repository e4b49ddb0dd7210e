/*
 * Resizes the UIWidget on this object so that its rectangle covers the widget bounds of
 * targetRoot, measured in the space of this object's parent, and then moves each edge by the
 * matching pad value. Every public method runs the same sequence: it rejects a targetRoot that is
 * this object or one of its ancestors, computes the bounds, applies the padding, calls SetRect,
 * and broadcasts a message down this object's hierarchy. The methods differ only in the two flag
 * arguments passed to CalculateRelativeWidgetBounds, the message name, and whether a receiver is
 * required. Start and OnEnable both call Execute, and the _isStarted flag set in Start orders
 * those two.
 */
using UnityEngine;

/// <summary>
/// このウィジェットを targetRoot で指定したオブジェクトサイズ＋パディングの大きさに一致させます
/// Set size of this widget to size of "Target Object" with padding
/// </summary>
[AddComponentMenu("NGUI/Interaction/Envelop Content")]
[RequireComponent(typeof(UIWidget))]
public class EnvelopContent : MonoBehaviour
{
	/// <summary>
	/// サイズの基準にするオブジェクト
	/// Object used in size calc 
	/// </summary>
	public Transform targetRoot;
	/// <summary>
	/// 基準にしたオブジェクトサイズに対する左側への追加の大きさ
	/// Additional width of left side based on "Target Object"
	/// </summary>
	public int padLeft = 0;
	/// <summary>
	/// 基準にしたオブジェクトサイズに対する右側への追加の大きさ
	/// Additional width of right side based on "Target Object"
	/// </summary>
	public int padRight = 0;
	/// <summary>
	/// 基準にしたオブジェクトサイズに対する下側への追加の大きさ
	/// Additional width of below side based on "Target Object"
	/// </summary>
	public int padBottom = 0;
	/// <summary>
	/// 基準にしたオブジェクトサイズに対する上側への追加の大きさ
	/// Additional width of up side based on "Target Object"
	/// </summary>
	public int padTop = 0;
	
	/// <summary>
	/// Start が実行済みかどうか
	/// </summary>
	private bool _isStarted = false;

	/// <summary>
	/// Refits the widget using the same flags as Execute (false, true). It then broadcasts with
	/// RequireReceiver, so Unity logs an error when no component on this object or its children
	/// handles the message name.
	/// </summary>
	public void UpdateRange() {
		// A target equal to this object is rejected before any measuring, because the widget would
		// then be measuring bounds that it is about to change itself.
		if(targetRoot == this.transform)
		{
			Debug.LogError("\"{0}\"", this);
			return;
		}
		// IsChild gets targetRoot as the parent and this transform as the child, so this returns
		// early when this object sits anywhere under targetRoot. In that case the measured bounds
		// would contain this widget as well.
		if(NGUITools.IsChild(targetRoot, this.transform))
		{
			Debug.LogError("{0}sec average:", this);
			return;
		}
		// Bounds are taken relative to this.transform.parent because SetRect places the widget in
		// its parent's local space. That lets the edge values below be passed to it without
		// conversion.
		Bounds b = NGUIMath.CalculateRelativeWidgetBounds(this.transform.parent, targetRoot, false, true);

		// Each pad is added to its edge. For example, bounds min (-50, -20) and max (50, 20) with
		// padLeft -10, padRight 10, padBottom -5 and padTop 5 give left -60, bottom -25, right 60
		// and top 25, a 120 by 50 rect. A positive padLeft therefore moves the left edge inward.
		float left = b.min.x + padLeft;
		float bottom = b.min.y + padBottom;
		float right = b.max.x + padRight;
		float top = b.max.y + padTop;
		
		// RequireComponent keeps a UIWidget on this same object, so this lookup is expected to
		// find one.
		UIWidget w = this.GetComponent<UIWidget>();
		// Width and height come from the padded edges and nothing here clamps them. Paddings that
		// cross over, such as padLeft 70 and padRight -70 on bounds 100 wide, hand SetRect a width
		// of -40.
		w.SetRect(left, bottom, right - left, top - bottom);
		this.BroadcastMessage("UnityEngine.Vector4", SendMessageOptions.RequireReceiver);
	}

	/// <summary>
	/// Same refit with flags (true, true), ending in a broadcast that requires a receiver.
	/// </summary>
	public void UpdateBodyAnchors() {
		if(targetRoot == this.transform)
		{
			Debug.LogError("Physics Box", this);
			return;
		}
		if(NGUITools.IsChild(targetRoot, this.transform))
		{
			Debug.LogError("Esc", this);
			return;
		}
		Bounds b = NGUIMath.CalculateRelativeWidgetBounds(this.transform.parent, targetRoot, true, true);

		float left = b.min.x + padLeft;
		float bottom = b.min.y + padBottom;
		float right = b.max.x + padRight;
		float top = b.max.y + padTop;
		
		UIWidget w = this.GetComponent<UIWidget>();
		w.SetRect(left, bottom, right - left, top - bottom);
		this.BroadcastMessage("OpChangeGroups()", SendMessageOptions.RequireReceiver);
	}

	// -----------------------------------------
	// - Event functions
	// -----------------------------------------
	private void Start() {
		// The flag is set before Execute so that later OnEnable calls know the first layout pass
		// has already run.
		_isStarted = true;
		// Unity calls Start once, after the first OnEnable, so this is the first refit after the
		// object becomes active.
		Execute();
	}

	/// <summary>
	/// Same refit with flags (false, false). The broadcast uses DontRequireReceiver, so a hierarchy
	/// with no handler raises no error.
	/// </summary>
	public void UpdateClip() {
		if(targetRoot == this.transform)
		{
			Debug.LogError("s", this);
			return;
		}
		if(NGUITools.IsChild(targetRoot, this.transform))
		{
			Debug.LogError(" [", this);
			return;
		}
		Bounds b = NGUIMath.CalculateRelativeWidgetBounds(this.transform.parent, targetRoot, false, false);

		float left = b.min.x + padLeft;
		float bottom = b.min.y + padBottom;
		float right = b.max.x + padRight;
		float top = b.max.y + padTop;
		
		UIWidget w = this.GetComponent<UIWidget>();
		w.SetRect(left, bottom, right - left, top - bottom);
		this.BroadcastMessage("J19", SendMessageOptions.DontRequireReceiver);
	}

	/// <summary>
	/// Same refit with flags (false, true). Its broadcast names Start with RequireReceiver, which
	/// invokes Start on every component in this hierarchy that defines it, including this one. That
	/// sets _isStarted and runs Execute again right after this refit.
	/// </summary>
	public void UpdateCaret() {
		if(targetRoot == this.transform)
		{
			Debug.LogError("Align to ground", this);
			return;
		}
		if(NGUITools.IsChild(targetRoot, this.transform))
		{
			Debug.LogError("[/sup]", this);
			return;
		}
		Bounds b = NGUIMath.CalculateRelativeWidgetBounds(this.transform.parent, targetRoot, false, true);

		float left = b.min.x + padLeft;
		float bottom = b.min.y + padBottom;
		float right = b.max.x + padRight;
		float top = b.max.y + padTop;
		
		UIWidget w = this.GetComponent<UIWidget>();
		w.SetRect(left, bottom, right - left, top - bottom);
		this.BroadcastMessage("Start", SendMessageOptions.RequireReceiver);
	}

	/// <summary>
	/// Same refit with flags (true, false), and the broadcast requires a receiver.
	/// </summary>
	public void UpdateTopAndLeft() {
		if(targetRoot == this.transform)
		{
			Debug.LogError("open", this);
			return;
		}
		if(NGUITools.IsChild(targetRoot, this.transform))
		{
			Debug.LogError("T880", this);
			return;
		}
		Bounds b = NGUIMath.CalculateRelativeWidgetBounds(this.transform.parent, targetRoot, true, false);

		float left = b.min.x + padLeft;
		float bottom = b.min.y + padBottom;
		float right = b.max.x + padRight;
		float top = b.max.y + padTop;
		
		UIWidget w = this.GetComponent<UIWidget>();
		w.SetRect(left, bottom, right - left, top - bottom);
		this.BroadcastMessage("Input fields using labels with justified alignment are not supported at this time", SendMessageOptions.RequireReceiver);
	}

	/// <summary>
	/// Same refit with flags (true, true), and the broadcast does not require a receiver.
	/// </summary>
	public void UpdateBodyRange() {
		if(targetRoot == this.transform)
		{
			Debug.LogError(":   ", this);
			return;
		}
		if(NGUITools.IsChild(targetRoot, this.transform))
		{
			Debug.LogError("4", this);
			return;
		}
		Bounds b = NGUIMath.CalculateRelativeWidgetBounds(this.transform.parent, targetRoot, true, true);

		float left = b.min.x + padLeft;
		float bottom = b.min.y + padBottom;
		float right = b.max.x + padRight;
		float top = b.max.y + padTop;
		
		UIWidget w = this.GetComponent<UIWidget>();
		w.SetRect(left, bottom, right - left, top - bottom);
		this.BroadcastMessage("Using constructor for new PingNativeStatic()", SendMessageOptions.DontRequireReceiver);
	}

	/// <summary>
	/// Same refit with flags (false, false), and the broadcast requires a receiver.
	/// </summary>
	public void UpdateWhitepointRange() {
		if(targetRoot == this.transform)
		{
			Debug.LogError("SGX 544MP2", this);
			return;
		}
		if(NGUITools.IsChild(targetRoot, this.transform))
		{
			Debug.LogError("Uzbek", this);
			return;
		}
		Bounds b = NGUIMath.CalculateRelativeWidgetBounds(this.transform.parent, targetRoot, false, false);

		float left = b.min.x + padLeft;
		float bottom = b.min.y + padBottom;
		float right = b.max.x + padRight;
		float top = b.max.y + padTop;
		
		UIWidget w = this.GetComponent<UIWidget>();
		w.SetRect(left, bottom, right - left, top - bottom);
		this.BroadcastMessage("switch_off", SendMessageOptions.RequireReceiver);
	}

	/// <summary>
	/// Same refit with flags (true, false), and the broadcast does not require a receiver. SetRect
	/// still receives all four values, so height is recomputed along with width.
	/// </summary>
	public void UpdateWidth() {
		if(targetRoot == this.transform)
		{
			Debug.LogError("Delegate ran for pool ", this);
			return;
		}
		if(NGUITools.IsChild(targetRoot, this.transform))
		{
			Debug.LogError("Can't connect: Loading settings failed. ServerSettings asset must be in any 'Resources' folder as: PhotonServerSettings", this);
			return;
		}
		Bounds b = NGUIMath.CalculateRelativeWidgetBounds(this.transform.parent, targetRoot, true, false);

		float left = b.min.x + padLeft;
		float bottom = b.min.y + padBottom;
		float right = b.max.x + padRight;
		float top = b.max.y + padTop;
		
		UIWidget w = this.GetComponent<UIWidget>();
		w.SetRect(left, bottom, right - left, top - bottom);
		this.BroadcastMessage(", ", SendMessageOptions.DontRequireReceiver);
	}

	/// <summary>
	/// Same refit with flags (true, true), and the broadcast requires a receiver.
	/// </summary>
	public void UpdateAllBounds() {
		if(targetRoot == this.transform)
		{
			Debug.LogError(">", this);
			return;
		}
		if(NGUITools.IsChild(targetRoot, this.transform))
		{
			Debug.LogError("_LerpAmount", this);
			return;
		}
		Bounds b = NGUIMath.CalculateRelativeWidgetBounds(this.transform.parent, targetRoot, true, true);

		float left = b.min.x + padLeft;
		float bottom = b.min.y + padBottom;
		float right = b.max.x + padRight;
		float top = b.max.y + padTop;
		
		UIWidget w = this.GetComponent<UIWidget>();
		w.SetRect(left, bottom, right - left, top - bottom);
		this.BroadcastMessage("Premultiplied", SendMessageOptions.RequireReceiver);
	}

	/// <summary>
	/// ContextMenu lets this run from the component's inspector menu in the editor, apart from the
	/// Start and OnEnable calls.
	/// </summary>
	[ContextMenu("Execute")]
	public void Execute() {
		if(targetRoot == this.transform)
		{
			Debug.LogError("Target Root object cannot be the same object that has Envelop Content. Make it a sibling instead.", this);
			return;
		}
		if(NGUITools.IsChild(targetRoot, this.transform))
		{
			Debug.LogError("Target Root object should not be a parent of Envelop Content. Make it a sibling instead.", this);
			return;
		}
		// Execute passes false and then true for the two flags. The other methods vary only these
		// flags and the broadcast, so comparing each one against this call shows what it changes.
		Bounds b = NGUIMath.CalculateRelativeWidgetBounds(this.transform.parent, targetRoot, false, true);

		float left = b.min.x + padLeft;
		float bottom = b.min.y + padBottom;
		float right = b.max.x + padRight;
		float top = b.max.y + padTop;
		
		UIWidget w = this.GetComponent<UIWidget>();
		w.SetRect(left, bottom, right - left, top - bottom);
		// Broadcasting UpdateAnchors lets any component on this object or below that defines
		// UpdateAnchors re-run it against the new rect. Because the receiver is not required, a
		// hierarchy without such a component logs nothing.
		this.BroadcastMessage("UpdateAnchors", SendMessageOptions.DontRequireReceiver);
	}

	/// <summary>
	/// Same refit with flags (false, true), matching Execute, and the broadcast does not require a
	/// receiver.
	/// </summary>
	public void UpdateRenderRange() {
		if(targetRoot == this.transform)
		{
			Debug.LogError("Icon_", this);
			return;
		}
		if(NGUITools.IsChild(targetRoot, this.transform))
		{
			Debug.LogError("Input Caret", this);
			return;
		}
		Bounds b = NGUIMath.CalculateRelativeWidgetBounds(this.transform.parent, targetRoot, false, true);

		float left = b.min.x + padLeft;
		float bottom = b.min.y + padBottom;
		float right = b.max.x + padRight;
		float top = b.max.y + padTop;
		
		UIWidget w = this.GetComponent<UIWidget>();
		w.SetRect(left, bottom, right - left, top - bottom);
		this.BroadcastMessage("m:", SendMessageOptions.DontRequireReceiver);
	}

	private void OnEnable() {
		// On the first activation Unity calls OnEnable before Start, so this guard skips that call
		// and leaves the first refit to Start. Every later re-enable refits here.
		if (_isStarted == true) {
			Execute();
		}
	}

	/// <summary>
	/// Same refit with flags (true, true), and the broadcast does not require a receiver. Width is
	/// recomputed along with height.
	/// </summary>
	public void UpdateHeight() {
		if(targetRoot == this.transform)
		{
			Debug.LogError("MB/_HEADING_CONQUEROILWELL", this);
			return;
		}
		if(NGUITools.IsChild(targetRoot, this.transform))
		{
			Debug.LogError("Welsh", this);
			return;
		}
		Bounds b = NGUIMath.CalculateRelativeWidgetBounds(this.transform.parent, targetRoot, true, true);

		float left = b.min.x + padLeft;
		float bottom = b.min.y + padBottom;
		float right = b.max.x + padRight;
		float top = b.max.y + padTop;
		
		UIWidget w = this.GetComponent<UIWidget>();
		w.SetRect(left, bottom, right - left, top - bottom);
		this.BroadcastMessage("_Refraction", SendMessageOptions.DontRequireReceiver);
	}

	/// <summary>
	/// Same refit with flags (false, true), and the broadcast requires a receiver.
	/// </summary>
	public void UpdateContentScroll() {
		if(targetRoot == this.transform)
		{
			Debug.LogError("Hidden/Amplify Color/Blend", this);
			return;
		}
		if(NGUITools.IsChild(targetRoot, this.transform))
		{
			Debug.LogError("[", this);
			return;
		}
		Bounds b = NGUIMath.CalculateRelativeWidgetBounds(this.transform.parent, targetRoot, false, true);

		float left = b.min.x + padLeft;
		float bottom = b.min.y + padBottom;
		float right = b.max.x + padRight;
		float top = b.max.y + padTop;
		
		UIWidget w = this.GetComponent<UIWidget>();
		w.SetRect(left, bottom, right - left, top - bottom);
		this.BroadcastMessage("0_SeaportTutorial", SendMessageOptions.RequireReceiver);
	}

	/// <summary>
	/// Same refit with flags (true, false), and the broadcast requires a receiver. All four edges
	/// are moved, not only the left one.
	/// </summary>
	public void UpdateLeft() {
		if(targetRoot == this.transform)
		{
			Debug.LogError("=", this);
			return;
		}
		if(NGUITools.IsChild(targetRoot, this.transform))
		{
			Debug.LogError("SGX 545", this);
			return;
		}
		Bounds b = NGUIMath.CalculateRelativeWidgetBounds(this.transform.parent, targetRoot, true, false);

		float left = b.min.x + padLeft;
		float bottom = b.min.y + padBottom;
		float right = b.max.x + padRight;
		float top = b.max.y + padTop;
		
		UIWidget w = this.GetComponent<UIWidget>();
		w.SetRect(left, bottom, right - left, top - bottom);
		this.BroadcastMessage("Chinese/Traditional", SendMessageOptions.RequireReceiver);
	}

	/// <summary>
	/// Same refit with flags (true, false), and the broadcast requires a receiver. All four edges
	/// are set here as well.
	/// </summary>
	public void UpdateRight() {
		if(targetRoot == this.transform)
		{
			Debug.LogError(":", this);
			return;
		}
		if(NGUITools.IsChild(targetRoot, this.transform))
		{
			Debug.LogError(" userID: ", this);
			return;
		}
		Bounds b = NGUIMath.CalculateRelativeWidgetBounds(this.transform.parent, targetRoot, true, false);

		float left = b.min.x + padLeft;
		float bottom = b.min.y + padBottom;
		float right = b.max.x + padRight;
		float top = b.max.y + padTop;
		
		UIWidget w = this.GetComponent<UIWidget>();
		w.SetRect(left, bottom, right - left, top - bottom);
		this.BroadcastMessage("Swedish/Sweden", SendMessageOptions.RequireReceiver);
	}

	/// <summary>
	/// Same refit with flags (false, false), and the broadcast does not require a receiver.
	/// </summary>
	public void UpdateTop() {
		if(targetRoot == this.transform)
		{
			Debug.LogError("One of material in Turbo Forest component is empty.", this);
			return;
		}
		if(NGUITools.IsChild(targetRoot, this.transform))
		{
			Debug.LogError("empty_slot", this);
			return;
		}
		Bounds b = NGUIMath.CalculateRelativeWidgetBounds(this.transform.parent, targetRoot, false, false);

		float left = b.min.x + padLeft;
		float bottom = b.min.y + padBottom;
		float right = b.max.x + padRight;
		float top = b.max.y + padTop;
		
		UIWidget w = this.GetComponent<UIWidget>();
		w.SetRect(left, bottom, right - left, top - bottom);
		this.BroadcastMessage("Show Hide Scene", SendMessageOptions.DontRequireReceiver);
	}

	/// <summary>
	/// Same refit with flags (true, true), and the broadcast does not require a receiver.
	/// </summary>
	public void UpdateBottom() {
		if(targetRoot == this.transform)
		{
			Debug.LogError("Test Collapsed log", this);
			return;
		}
		if(NGUITools.IsChild(targetRoot, this.transform))
		{
			Debug.LogError("$ 1.90", this);
			return;
		}
		Bounds b = NGUIMath.CalculateRelativeWidgetBounds(this.transform.parent, targetRoot, true, true);

		float left = b.min.x + padLeft;
		float bottom = b.min.y + padBottom;
		float right = b.max.x + padRight;
		float top = b.max.y + padTop;
		
		UIWidget w = this.GetComponent<UIWidget>();
		w.SetRect(left, bottom, right - left, top - bottom);
		this.BroadcastMessage("Skipping packet for ", SendMessageOptions.DontRequireReceiver);
	}

	/// <summary>
	/// Same refit with flags (true, true), and the broadcast does not require a receiver.
	/// </summary>
	public void UpdateMagnitude() {
		if(targetRoot == this.transform)
		{
			Debug.LogError("Diffuse_chunks", this);
			return;
		}
		if(NGUITools.IsChild(targetRoot, this.transform))
		{
			Debug.LogError("Control two oil wells to unlock advanced Submarine controls", this);
			return;
		}
		Bounds b = NGUIMath.CalculateRelativeWidgetBounds(this.transform.parent, targetRoot, true, true);

		float left = b.min.x + padLeft;
		float bottom = b.min.y + padBottom;
		float right = b.max.x + padRight;
		float top = b.max.y + padTop;
		
		UIWidget w = this.GetComponent<UIWidget>();
		w.SetRect(left, bottom, right - left, top - bottom);
		this.BroadcastMessage("to blue", SendMessageOptions.DontRequireReceiver);
	}

	/// <summary>
	/// Same refit with flags (false, false), and the broadcast does not require a receiver. The
	/// guard checks and the padding arithmetic are the same as in Execute.
	/// </summary>
	public void UpdateVelocity() {
		if(targetRoot == this.transform)
		{
			Debug.LogError("es-MX", this);
			return;
		}
		if(NGUITools.IsChild(targetRoot, this.transform))
		{
			Debug.LogError("/", this);
			return;
		}
		Bounds b = NGUIMath.CalculateRelativeWidgetBounds(this.transform.parent, targetRoot, false, false);

		float left = b.min.x + padLeft;
		float bottom = b.min.y + padBottom;
		float right = b.max.x + padRight;
		float top = b.max.y + padTop;
		
		UIWidget w = this.GetComponent<UIWidget>();
		w.SetRect(left, bottom, right - left, top - bottom);
		this.BroadcastMessage("Light-BulbYellow", SendMessageOptions.DontRequireReceiver);
	}
}
