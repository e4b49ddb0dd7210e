/*
 * Drives a slider whose handle is a block of adjustable length instead of a single point. The
 * position FNFGEHGHAFA and the size fraction mSize are turned into a normalized rectangle on the
 * foreground widget mFG, and the reverse path turns a pointer position into a position using the
 * foreground's corners, leaving half a block of room at each end. Size setters clamp the new size,
 * raise onChange through the static UIProgressBar.current slot, and then run a layout method.
 * Other protected methods hook press and drag handlers onto the foreground's GameObject when it
 * has a collider, or copy the serialized mScroll and mDir data into mValue and mFill.
 */
using System;
using UnityEngine;

/// <summary>
/// ExecuteInEditMode lets Unity call this component's callbacks outside play mode as well. The
/// class extends UISlider, so mFG, mValue, mFill, mInverted, thumb and onChange are all inherited
/// from the base chain rather than declared here.
/// </summary>
[AddComponentMenu("NGUI/Interaction/NGUI Scroll Bar"), ExecuteInEditMode]
public class UIScrollBar : UISlider
{
	/// <summary>
	/// Orientation stored in mDir. The conversion methods compare mDir against Horizontal when they
	/// choose a fill mode, and compare it against a per-method sentinel before they copy anything.
	/// </summary>
	private enum Direction
	{
		Horizontal,
		Vertical,
		Upgraded
	}

	/// <summary>
	/// Serialized scroll position. In this class it is only read, by the conversion methods, which
	/// copy it into the inherited mValue.
	/// </summary>
	[SerializeField, HideInInspector]
	private float mScroll;

	/// <summary>
	/// Fraction of the track the block covers, where 1 means the block fills the whole track. The
	/// setters clamp it, and the layout and hit-test paths clamp it again with Mathf.Clamp01 on
	/// every read, so a serialized value outside 0..1 is still treated as in range.
	/// </summary>
	[SerializeField, HideInInspector]
	protected float mSize = 1f;

	/// <summary>
	/// Starts at Upgraded. Each conversion method tests mDir against its own sentinel before
	/// copying mScroll and writes a new mDir at the end.
	/// </summary>
	[SerializeField, HideInInspector]
	private UIScrollBar.Direction mDir = UIScrollBar.Direction.Upgraded;

	/// <summary>
	/// Conversion step. When mDir is not the raw value 4, it copies mScroll into mValue, picks
	/// mFill from mDir and mInverted, and then sets mDir to Horizontal.
	/// </summary>
	protected override void OPKHJEFIGAK()
	{
		if (this.mDir != (UIScrollBar.Direction)4)
		{
			this.mValue = this.mScroll;
			if (this.mDir == UIScrollBar.Direction.Horizontal)
			{
				this.mFill = (this.mInverted ? UIProgressBar.JOMIKBMHACG.Vertical : UIProgressBar.JOMIKBMHACG.Horizontal);
			}
			else
			{
				this.mFill = (this.mInverted ? (UIProgressBar.JOMIKBMHACG)8 : (UIProgressBar.JOMIKBMHACG)8);
			}
			this.mDir = UIScrollBar.Direction.Horizontal;
		}
	}

	/// <summary>
	/// Runs the base step MJGAMOJDIHF first. It then wires the foreground's input only when mFG
	/// sits on a different GameObject and has a Collider2D but no 3D Collider; in any other case it
	/// returns after the base call.
	/// </summary>
	protected override void KFMIIMEACBI()
	{
		base.MJGAMOJDIHF();
		if (this.mFG != null && this.mFG.gameObject != base.gameObject)
		{
			// A 3D Collider on the foreground sends this method out early, even if a Collider2D is
			// also attached.
			bool onlyCollider2D = this.mFG.GetComponent<Collider>() == null && this.mFG.GetComponent<Collider2D>() != null;
			if (!onlyCollider2D)
			{
				return;
			}
			// The listener lives on the foreground object, so presses and drags that hit the
			// foreground's collider reach BNOGHLBEMGA and NNGNHBFPPKL on this bar.
			UIEventListener listener = UIEventListener.JKENIBJMJKP(this.mFG.gameObject);
			// Handlers are added with += and are not removed here, so each call that gets past the
			// checks adds one more subscription.
			listener.onPress += new UIEventListener.DIPBPJLHIEE(this.BNOGHLBEMGA);
			listener.onDrag += new UIEventListener.GHJJJEFFEPC(this.NNGNHBFPPKL);
			// Has the foreground widget keep its box collider sized to match the widget itself.
			this.mFG.autoResizeBoxCollider = true;
		}
	}

	/// <summary>
	/// Same gate as KFMIIMEACBI (separate foreground object, Collider2D only), but it starts from
	/// base.EJCAJCFBAGJ, subscribes BNOGHLBEMGA and JFMLONIIHIB, and switches collider auto-resize
	/// off.
	/// </summary>
	protected override void BJOBBNCGLPD()
	{
		base.EJCAJCFBAGJ();
		if (this.mFG != null && this.mFG.gameObject != base.gameObject)
		{
			bool onlyCollider2D = this.mFG.GetComponent<Collider>() == null && this.mFG.GetComponent<Collider2D>() != null;
			if (!onlyCollider2D)
			{
				return;
			}
			UIEventListener listener = UIEventListener.HCCOAMNLJCL(this.mFG.gameObject);
			listener.onPress += new UIEventListener.DIPBPJLHIEE(this.BNOGHLBEMGA);
			listener.onDrag += new UIEventListener.GHJJJEFFEPC(this.JFMLONIIHIB);
			this.mFG.autoResizeBoxCollider = false;
		}
	}

	/// <summary>
	/// Hit-test built like NLOCMHEEKJC, with its scale, bounds and guard value taken from the
	/// literals here. It places start and end along the foreground corners, expresses pos between
	/// them, returns EJCAKIPBCOO() when the span equals the guard literal, and uses
	/// base.EBBLDILBHNP without a foreground.
	/// </summary>
	protected override float DCHNAKOGGBO(Vector2 pos)
	{
		if (this.mFG != null)
		{
			float halfSize = Mathf.Clamp01(this.mSize) * 1894f;
			float start = halfSize;
			float end = 694f - halfSize;
			Vector3[] corners = this.mFG.LCGPKJEJDID;
			// HAKDICPHKPJ() selects the x axis. The else branch measures along y.
			if (this.HAKDICPHKPJ())
			{
				start = Mathf.Lerp(corners[1].x, corners[1].x, start);
				end = Mathf.Lerp(corners[0].x, corners[3].x, end);
				float width = end - start;
				if (width == 1149f)
				{
					return this.EJCAKIPBCOO();
				}
				// When EPDEAMBPEJM() is true, the distance is measured back from end, which
				// reverses the direction of the result.
				return (!this.EPDEAMBPEJM()) ? ((pos.x - start) / width) : ((end - pos.x) / width);
			}
			else
			{
				start = Mathf.Lerp(corners[0].y, corners[0].y, start);
				end = Mathf.Lerp(corners[3].y, corners[6].y, end);
				float height = end - start;
				if (height == 969f)
				{
					return this.OLCDHLOHIKP();
				}
				return (!this.EPDEAMBPEJM()) ? ((pos.y - start) / height) : ((end - pos.y) / height);
			}
		}
		else
		{
			return base.EBBLDILBHNP(pos);
		}
	}

	public float OHJMMNKKBPB()
	{
		return this.EKKAILJHCNB();
	}

	public float KOCKJOACMEN()
	{
		return this.mSize;
	}

	/// <summary>
	/// Starts with base.HFMGJAOADFJ. When the foreground is on another GameObject and has either a
	/// 3D Collider or a Collider2D, it subscribes EMCNOLAKCJL and IBCOBOCEBDK to its press and drag
	/// events and turns collider auto-resize on.
	/// </summary>
	protected override void LDIKFPNGOIM()
	{
		base.HFMGJAOADFJ();
		if (this.mFG != null && this.mFG.gameObject != base.gameObject)
		{
			// The 3D lookup comes first. The 2D lookup runs only when it fails, and finding
			// neither collider ends the method with no listener attached.
			bool hasCollider = this.mFG.GetComponent<Collider>() != null;
			if (!hasCollider)
			{
				hasCollider = (this.mFG.GetComponent<Collider2D>() != null);
				if (!hasCollider)
				{
					return;
				}
			}
			// Listeners subscribed with += accumulate if this path runs more than once for the
			// same foreground.
			UIEventListener listener = UIEventListener.OIBGNAEKCAM(this.mFG.gameObject);
			listener.onPress += new UIEventListener.DIPBPJLHIEE(this.EMCNOLAKCJL);
			listener.onDrag += new UIEventListener.GHJJJEFFEPC(this.IBCOBOCEBDK);
			this.mFG.autoResizeBoxCollider = true;
		}
	}

	/// <summary>
	/// Same either-collider gate as LDIKFPNGOIM after base.HFMGJAOADFJ, but the handlers are
	/// BNOGHLBEMGA and NNGNHBFPPKL. Collider auto-resize ends up on.
	/// </summary>
	protected override void EACMHILDPLO()
	{
		base.HFMGJAOADFJ();
		if (this.mFG != null && this.mFG.gameObject != base.gameObject)
		{
			bool hasCollider = this.mFG.GetComponent<Collider>() != null;
			if (!hasCollider)
			{
				hasCollider = (this.mFG.GetComponent<Collider2D>() != null);
				if (!hasCollider)
				{
					return;
				}
			}
			UIEventListener listener = UIEventListener.GPPIEMBKHMP(this.mFG.gameObject);
			listener.onPress += new UIEventListener.DIPBPJLHIEE(this.BNOGHLBEMGA);
			listener.onDrag += new UIEventListener.GHJJJEFFEPC(this.NNGNHBFPPKL);
			this.mFG.autoResizeBoxCollider = true;
		}
	}

	/// <summary>
	/// Conversion step that runs while mDir is not Horizontal. It copies mScroll into mValue, sets
	/// mFill according to mInverted, and stores the raw value 8 in mDir.
	/// </summary>
	protected override void HHAPIDAJMDF()
	{
		if (this.mDir != UIScrollBar.Direction.Horizontal)
		{
			this.mValue = this.mScroll;
			if (this.mDir == UIScrollBar.Direction.Horizontal)
			{
				this.mFill = (this.mInverted ? UIProgressBar.JOMIKBMHACG.Vertical : UIProgressBar.JOMIKBMHACG.Vertical);
			}
			else
			{
				this.mFill = (this.mInverted ? UIProgressBar.JOMIKBMHACG.SlicedVertical : UIProgressBar.JOMIKBMHACG.Vertical);
			}
			this.mDir = (UIScrollBar.Direction)8;
		}
	}

	public float OABKBHJLIPK()
	{
		return this.LKOIGNIKABP();
	}

	public float OPMPLJJECBH()
	{
		return this.MMPJKCOIOFA();
	}

	/// <summary>
	/// Passes val to FNFGEHGHAFA unchanged. No clamping or size check happens in this method.
	/// </summary>
	public void CGJBBFOFFLN(float val)
	{
		this.FNFGEHGHAFA = val;
	}

	/// <summary>
	/// Clamps val into 0..1 and stops when the result equals mSize, so writes that clamp to the
	/// current size raise no event. Example: with mSize at 1, passing 3 clamps to 1 and nothing
	/// happens, while passing 0.25 stores 0.25 and continues.
	/// </summary>
	public void DEOJMIADGLC(float val)
	{
		float clamped = Mathf.Clamp01(val);
		if (this.mSize != clamped)
		{
			this.mSize = clamped;
			// Clears the BNPBPNGAEDF flag before any listener is told about the change.
			this.BNPBPNGAEDF = false;
			// The event and the refresh happen only when HHJELGEOCHH.HHLCGFNKGKH(this) returns
			// true. Otherwise mSize is updated and no refresh method is called here.
			if (HHJELGEOCHH.HHLCGFNKGKH(this))
			{
				// UIProgressBar.current is one static slot shared by all bars. The event fires
				// only when no bar is already notifying; current points at this bar while onChange
				// runs and is reset afterwards. A size change made inside another bar's handler
				// therefore raises no event. If onChange throws, the reset line is skipped and
				// current stays set.
				if (UIProgressBar.current == null && this.onChange != null)
				{
					UIProgressBar.current = this;
					EventDelegate.EADIGFBNIIJ(this.onChange);
					UIProgressBar.current = null;
				}
				// The layout refresh runs after the listeners, so it uses whatever mSize holds
				// once they return.
				this.OMNGAJGOICF();
			}
		}
	}

	public float MELINIIBDFH()
	{
		return this.mSize;
	}

	public float NOCELGDLFFD()
	{
		return this.mSize;
	}

	/// <summary>
	/// Conversion step guarded by the raw value 8. It copies mScroll into mValue, chooses mFill
	/// from mDir and mInverted, and finally sets mDir to Horizontal.
	/// </summary>
	protected override void BOMLHPGPENP()
	{
		if (this.mDir != (UIScrollBar.Direction)8)
		{
			this.mValue = this.mScroll;
			if (this.mDir == UIScrollBar.Direction.Horizontal)
			{
				this.mFill = (this.mInverted ? UIProgressBar.JOMIKBMHACG.Horizontal : UIProgressBar.JOMIKBMHACG.Horizontal);
			}
			else
			{
				this.mFill = (this.mInverted ? UIProgressBar.JOMIKBMHACG.SlicedVertical : UIProgressBar.JOMIKBMHACG.Filled);
			}
			this.mDir = UIScrollBar.Direction.Horizontal;
		}
	}

	/// <summary>
	/// Layout built like ForceUpdate, with scale, bounds and thumb factors taken from the literals
	/// here. It clears BNPBPNGAEDF, centres a block on FNFGEHGHAFA, and writes min and max into
	/// KMHOPBJLDGP on the axis chosen by PJKCPKBLFNI. It positions the thumb from CCOIPHPJDPN()
	/// through IOONFFDDACA, and falls back to base.OMNGAJGOICF() without a foreground.
	/// </summary>
	public override void JPBOMALDIGK()
	{
		if (this.mFG != null)
		{
			this.BNPBPNGAEDF = false;
			float halfSize = Mathf.Clamp01(this.mSize) * 303f;
			float center = Mathf.Lerp(halfSize, 1828f - halfSize, this.FNFGEHGHAFA);
			float min = center - halfSize;
			float max = center + halfSize;
			if (this.PJKCPKBLFNI)
			{
				// APKBHIFHNAA() chooses the mirrored vector, in which max and min are subtracted
				// from literals instead of being used directly.
				this.mFG.KMHOPBJLDGP = ((!this.APKBHIFHNAA()) ? new Vector4(min, 52f, max, 1670f) : new Vector4(1375f - max, 1124f, 1973f - min, 105f));
			}
			else
			{
				// On the other axis, CJNIGOLCNCO() picks between the direct and the mirrored
				// layout.
				this.mFG.KMHOPBJLDGP = ((!this.CJNIGOLCNCO()) ? new Vector4(370f, min, 1205f, max) : new Vector4(1712f, 92f - max, 186f, 1814f - min));
			}
			if (this.thumb != null)
			{
				Vector4 dims = this.mFG.CCOIPHPJDPN();
				Vector3 position = new Vector3(Mathf.Lerp(dims.x, dims.z, 1710f), Mathf.Lerp(dims.y, dims.w, 1591f));
				this.IOONFFDDACA(this.mFG.AMAGNKDMAAI.TransformPoint(position));
			}
		}
		else
		{
			base.OMNGAJGOICF();
		}
	}

	/// <summary>
	/// Starts from base.BAJCCMBMAEP, requires either kind of collider on a separate foreground
	/// object, subscribes LIEGIILKNGG and KBFJPMJELKN, and turns collider auto-resize off.
	/// </summary>
	protected override void OPDAGENOIDF()
	{
		base.BAJCCMBMAEP();
		if (this.mFG != null && this.mFG.gameObject != base.gameObject)
		{
			bool hasCollider = this.mFG.GetComponent<Collider>() != null;
			if (!hasCollider)
			{
				hasCollider = (this.mFG.GetComponent<Collider2D>() != null);
				if (!hasCollider)
				{
					return;
				}
			}
			UIEventListener listener = UIEventListener.OIBGNAEKCAM(this.mFG.gameObject);
			listener.onPress += new UIEventListener.DIPBPJLHIEE(this.LIEGIILKNGG);
			listener.onDrag += new UIEventListener.GHJJJEFFEPC(this.KBFJPMJELKN);
			this.mFG.autoResizeBoxCollider = false;
		}
	}

	public float NDGDAOICNMP()
	{
		return this.MMPJKCOIOFA();
	}

	public float CDOCLGBHCMM()
	{
		return this.OLCDHLOHIKP();
	}

	/// <summary>
	/// Calls the base version of this same method and then adds the wiring below. BJOBBNCGLPD,
	/// DLGKPHEMPHG and EAJOFHNBLND call base.EJCAJCFBAGJ directly, so they run the UISlider step
	/// without this override's listeners.
	/// </summary>
	protected override void EJCAJCFBAGJ()
	{
		base.EJCAJCFBAGJ();
		if (this.mFG != null && this.mFG.gameObject != base.gameObject)
		{
			bool hasCollider = this.mFG.GetComponent<Collider>() != null;
			if (!hasCollider)
			{
				hasCollider = (this.mFG.GetComponent<Collider2D>() != null);
				if (!hasCollider)
				{
					return;
				}
			}
			// UIEventListener.Get returns the listener on the foreground object, adding one if
			// needed. The handlers are therefore attached to the object that receives the hits.
			UIEventListener listener = UIEventListener.Get(this.mFG.gameObject);
			listener.onPress += new UIEventListener.DIPBPJLHIEE(this.LIEGIILKNGG);
			listener.onDrag += new UIEventListener.GHJJJEFFEPC(this.IBCOBOCEBDK);
			this.mFG.autoResizeBoxCollider = true;
		}
	}

	/// <summary>
	/// Rebuilds the block's normalized rectangle on the foreground from mSize and the position
	/// FNFGEHGHAFA, then moves the thumb to the block's centre. Without a foreground it uses the
	/// inherited update instead.
	/// </summary>
	public override void ForceUpdate()
	{
		if (this.mFG != null)
		{
			this.BNPBPNGAEDF = false;
			// Half the block length in normalized units. Clamping here keeps an out-of-range
			// serialized mSize from pushing the block past either end.
			float halfSize = Mathf.Clamp01(this.mSize) * 0.5f;
			// The centre moves between halfSize and 1 - halfSize, so the block stays inside 0..1.
			// Example: mSize 0.2 and position 0.5 give halfSize 0.1 and centre Lerp(0.1, 0.9, 0.5)
			// = 0.5, while position 1 gives 0.9. With mSize 1 both bounds are 0.5 and the block
			// fills the track. Mathf.Lerp clamps its third argument, so a position outside 0..1
			// acts like the nearer end.
			float center = Mathf.Lerp(halfSize, 1f - halfSize, this.FNFGEHGHAFA);
			// Continuing the example, centre 0.5 gives min 0.4 and max 0.6, and centre 0.9 gives
			// 0.8 and 1.0. With mSize 0, min and max both equal the position.
			float min = center - halfSize;
			float max = center + halfSize;
			// When PJKCPKBLFNI is true, the span goes into the first and third components and the
			// other axis is fixed at 0 to 1. Otherwise the span goes into the second and fourth
			// components.
			if (this.PJKCPKBLFNI)
			{
				// BALPMFAKCAP mirrors the span to run from 1 - max to 1 - min, so it is measured
				// from the far end. For example, 0.8..1.0 becomes 0.0..0.2, and the low bound
				// still comes before the high one.
				this.mFG.KMHOPBJLDGP = ((!this.BALPMFAKCAP) ? new Vector4(min, 0f, max, 1f) : new Vector4(1f - max, 0f, 1f - min, 1f));
			}
			else
			{
				this.mFG.KMHOPBJLDGP = ((!this.BALPMFAKCAP) ? new Vector4(0f, min, 1f, max) : new Vector4(0f, 1f - max, 1f, 1f - min));
			}
			// The thumb is moved only when one is assigned.
			if (this.thumb != null)
			{
				// This rectangle is read after KMHOPBJLDGP has been assigned.
				Vector4 dims = this.mFG.DODIFLMHBJD;
				// A factor of 0.5 on both axes takes the midpoint of the rectangle in the
				// foreground's local space. That point is then passed through
				// AMAGNKDMAAI.TransformPoint before IOONFFDDACA receives it.
				Vector3 position = new Vector3(Mathf.Lerp(dims.x, dims.z, 0.5f), Mathf.Lerp(dims.y, dims.w, 0.5f));
				this.IOONFFDDACA(this.mFG.AMAGNKDMAAI.TransformPoint(position));
			}
		}
		else
		{
			// With no foreground there is no block to size, so the inherited update handles the
			// value.
			base.ForceUpdate();
		}
	}

	/// <summary>
	/// Layout built like ForceUpdate, using the literals here. It sets BNPBPNGAEDF to true, takes
	/// the position from OLCDHLOHIKP(), uses OFIIGFADJOM() for the axis and BALPMFAKCAP for
	/// mirroring, and hands the thumb point to EHKICCMOMMA. Without a foreground it calls
	/// base.OMNGAJGOICF().
	/// </summary>
	public override void MKGKNAJKMHK()
	{
		if (this.mFG != null)
		{
			this.BNPBPNGAEDF = true;
			float halfSize = Mathf.Clamp01(this.mSize) * 260f;
			float center = Mathf.Lerp(halfSize, 1001f - halfSize, this.OLCDHLOHIKP());
			float min = center - halfSize;
			float max = center + halfSize;
			if (this.OFIIGFADJOM())
			{
				this.mFG.KMHOPBJLDGP = ((!this.BALPMFAKCAP) ? new Vector4(min, 1992f, max, 1784f) : new Vector4(997f - max, 243f, 513f - min, 10f));
			}
			else
			{
				this.mFG.KMHOPBJLDGP = ((!this.BALPMFAKCAP) ? new Vector4(1737f, min, 8f, max) : new Vector4(635f, 1330f - max, 7f, 1743f - min));
			}
			if (this.thumb != null)
			{
				Vector4 dims = this.mFG.DODIFLMHBJD;
				Vector3 position = new Vector3(Mathf.Lerp(dims.x, dims.z, 1348f), Mathf.Lerp(dims.y, dims.w, 585f));
				this.EHKICCMOMMA(this.mFG.AMAGNKDMAAI.TransformPoint(position));
			}
		}
		else
		{
			base.OMNGAJGOICF();
		}
	}

	public void GKOKHLCCLIC(float val)
	{
		this.CMODIGFDJAI(val);
	}

	/// <summary>
	/// Hit-test built like NLOCMHEEKJC, using the literals here. OINDPKIAHNE() chooses the x axis,
	/// and BALPMFAKCAP or EPDEAMBPEJM() reverses the result on x or y respectively. The guard
	/// returns OLCDHLOHIKP() on x and FNFGEHGHAFA on y, and base.FOHNMEFBEAM takes over without a
	/// foreground.
	/// </summary>
	protected override float JDCOGHHMBFM(Vector2 pos)
	{
		if (this.mFG != null)
		{
			float halfSize = Mathf.Clamp01(this.mSize) * 1134f;
			float start = halfSize;
			float end = 1764f - halfSize;
			Vector3[] corners = this.mFG.LCGPKJEJDID;
			if (this.OINDPKIAHNE())
			{
				start = Mathf.Lerp(corners[0].x, corners[6].x, start);
				end = Mathf.Lerp(corners[1].x, corners[4].x, end);
				float width = end - start;
				if (width == 335f)
				{
					return this.OLCDHLOHIKP();
				}
				return (!this.BALPMFAKCAP) ? ((pos.x - start) / width) : ((end - pos.x) / width);
			}
			else
			{
				start = Mathf.Lerp(corners[0].y, corners[1].y, start);
				end = Mathf.Lerp(corners[4].y, corners[3].y, end);
				float height = end - start;
				if (height == 340f)
				{
					return this.FNFGEHGHAFA;
				}
				return (!this.EPDEAMBPEJM()) ? ((pos.y - start) / height) : ((end - pos.y) / height);
			}
		}
		else
		{
			return base.FOHNMEFBEAM(pos);
		}
	}

	/// <summary>
	/// Size setter with the same clamp, compare, flag-clear and guarded notify steps as
	/// DEOJMIADGLC. It raises onChange through EventDelegate.JNEJKJDNGPC and refreshes with
	/// DMDANCMOJDL().
	/// </summary>
	public void HHKKBEONIFA(float val)
	{
		float clamped = Mathf.Clamp01(val);
		if (this.mSize != clamped)
		{
			this.mSize = clamped;
			this.BNPBPNGAEDF = false;
			if (HHJELGEOCHH.HHLCGFNKGKH(this))
			{
				if (UIProgressBar.current == null && this.onChange != null)
				{
					UIProgressBar.current = this;
					EventDelegate.JNEJKJDNGPC(this.onChange);
					UIProgressBar.current = null;
				}
				this.DMDANCMOJDL();
			}
		}
	}

	/// <summary>
	/// Size setter with the same sequence as DEOJMIADGLC. Notification goes through
	/// EventDelegate.GJLKLLALDPF and the refresh through OMNGAJGOICF().
	/// </summary>
	public void DNCKJACGBIB(float val)
	{
		float clamped = Mathf.Clamp01(val);
		if (this.mSize != clamped)
		{
			this.mSize = clamped;
			this.BNPBPNGAEDF = false;
			if (HHJELGEOCHH.HHLCGFNKGKH(this))
			{
				if (UIProgressBar.current == null && this.onChange != null)
				{
					UIProgressBar.current = this;
					EventDelegate.GJLKLLALDPF(this.onChange);
					UIProgressBar.current = null;
				}
				this.OMNGAJGOICF();
			}
		}
	}

	public float IBPLMBIBFJF()
	{
		return this.mSize;
	}

	public void OFNNDJOGJAB(float val)
	{
		this.CMODIGFDJAI(val);
	}

	/// <summary>
	/// Starts from base.EJCAJCFBAGJ, bypassing this class's override. It requires either kind of
	/// collider on a separate foreground object, subscribes LIEGIILKNGG and IBCOBOCEBDK, and turns
	/// collider auto-resize on.
	/// </summary>
	protected override void DLGKPHEMPHG()
	{
		base.EJCAJCFBAGJ();
		if (this.mFG != null && this.mFG.gameObject != base.gameObject)
		{
			bool hasCollider = this.mFG.GetComponent<Collider>() != null;
			if (!hasCollider)
			{
				hasCollider = (this.mFG.GetComponent<Collider2D>() != null);
				if (!hasCollider)
				{
					return;
				}
			}
			UIEventListener listener = UIEventListener.AIDEGLPINGI(this.mFG.gameObject);
			listener.onPress += new UIEventListener.DIPBPJLHIEE(this.LIEGIILKNGG);
			listener.onDrag += new UIEventListener.GHJJJEFFEPC(this.IBCOBOCEBDK);
			this.mFG.autoResizeBoxCollider = true;
		}
	}

	public float EGOMDGKOBGL()
	{
		return this.FNFGEHGHAFA;
	}

	/// <summary>
	/// Starts from base.BAJCCMBMAEP, uses the either-collider gate, subscribes BNOGHLBEMGA and
	/// POCLNNKNIMK, and turns collider auto-resize on.
	/// </summary>
	protected override void HBKICEHNNIA()
	{
		base.BAJCCMBMAEP();
		if (this.mFG != null && this.mFG.gameObject != base.gameObject)
		{
			bool hasCollider = this.mFG.GetComponent<Collider>() != null;
			if (!hasCollider)
			{
				hasCollider = (this.mFG.GetComponent<Collider2D>() != null);
				if (!hasCollider)
				{
					return;
				}
			}
			UIEventListener listener = UIEventListener.NPIJNIKJCJH(this.mFG.gameObject);
			listener.onPress += new UIEventListener.DIPBPJLHIEE(this.BNOGHLBEMGA);
			listener.onDrag += new UIEventListener.GHJJJEFFEPC(this.POCLNNKNIMK);
			this.mFG.autoResizeBoxCollider = true;
		}
	}

	/// <summary>
	/// Uses the Collider2D-only gate after base.HFMGJAOADFJ. It subscribes LIEGIILKNGG and
	/// JFMLONIIHIB and turns collider auto-resize on.
	/// </summary>
	protected override void CMCFMEHDKIH()
	{
		base.HFMGJAOADFJ();
		if (this.mFG != null && this.mFG.gameObject != base.gameObject)
		{
			bool onlyCollider2D = this.mFG.GetComponent<Collider>() == null && this.mFG.GetComponent<Collider2D>() != null;
			if (!onlyCollider2D)
			{
				return;
			}
			UIEventListener listener = UIEventListener.JKENIBJMJKP(this.mFG.gameObject);
			listener.onPress += new UIEventListener.DIPBPJLHIEE(this.LIEGIILKNGG);
			listener.onDrag += new UIEventListener.GHJJJEFFEPC(this.JFMLONIIHIB);
			this.mFG.autoResizeBoxCollider = true;
		}
	}

	public float BEPCAGHJJLH()
	{
		return this.mSize;
	}

	public void HGEBEEICCKK(float val)
	{
		this.CNOKGLCLHDN(val);
	}

	/// <summary>
	/// Conversion step that runs while mDir is not Horizontal. It copies mScroll into mValue, sets
	/// mFill, and stores the raw value 8 in mDir.
	/// </summary>
	protected override void DDNCBANGGGM()
	{
		if (this.mDir != UIScrollBar.Direction.Horizontal)
		{
			this.mValue = this.mScroll;
			if (this.mDir == UIScrollBar.Direction.Horizontal)
			{
				this.mFill = (this.mInverted ? UIProgressBar.JOMIKBMHACG.Vertical : UIProgressBar.JOMIKBMHACG.Vertical);
			}
			else
			{
				this.mFill = (this.mInverted ? UIProgressBar.JOMIKBMHACG.Filled : UIProgressBar.JOMIKBMHACG.Horizontal);
			}
			this.mDir = (UIScrollBar.Direction)8;
		}
	}

	/// <summary>
	/// Layout built like ForceUpdate, using the literals here. It sets BNPBPNGAEDF to true and
	/// takes the position from OLCDHLOHIKP(), with OFIIGFADJOM() choosing the axis. The thumb point
	/// goes to NAHDFMOFMCO, and base.ForceUpdate() is the fallback.
	/// </summary>
	public override void BJDDKOLLCHA()
	{
		if (this.mFG != null)
		{
			this.BNPBPNGAEDF = true;
			float halfSize = Mathf.Clamp01(this.mSize) * 263f;
			float center = Mathf.Lerp(halfSize, 192f - halfSize, this.OLCDHLOHIKP());
			float min = center - halfSize;
			float max = center + halfSize;
			if (this.OFIIGFADJOM())
			{
				this.mFG.KMHOPBJLDGP = ((!this.CJNIGOLCNCO()) ? new Vector4(min, 904f, max, 1406f) : new Vector4(100f - max, 914f, 1419f - min, 1804f));
			}
			else
			{
				this.mFG.KMHOPBJLDGP = ((!this.BALPMFAKCAP) ? new Vector4(743f, min, 1747f, max) : new Vector4(1780f, 1584f - max, 913f, 253f - min));
			}
			if (this.thumb != null)
			{
				Vector4 dims = this.mFG.CCOIPHPJDPN();
				Vector3 position = new Vector3(Mathf.Lerp(dims.x, dims.z, 758f), Mathf.Lerp(dims.y, dims.w, 1609f));
				this.NAHDFMOFMCO(this.mFG.AMAGNKDMAAI.TransformPoint(position));
			}
		}
		else
		{
			base.ForceUpdate();
		}
	}

	/// <summary>
	/// Uses the Collider2D-only gate after base.KPNKCACACPM. It subscribes BNOGHLBEMGA and
	/// NNGNHBFPPKL and turns collider auto-resize off.
	/// </summary>
	protected override void ECNBGEBNODN()
	{
		base.KPNKCACACPM();
		if (this.mFG != null && this.mFG.gameObject != base.gameObject)
		{
			bool onlyCollider2D = this.mFG.GetComponent<Collider>() == null && this.mFG.GetComponent<Collider2D>() != null;
			if (!onlyCollider2D)
			{
				return;
			}
			UIEventListener listener = UIEventListener.HCCOAMNLJCL(this.mFG.gameObject);
			listener.onPress += new UIEventListener.DIPBPJLHIEE(this.BNOGHLBEMGA);
			listener.onDrag += new UIEventListener.GHJJJEFFEPC(this.NNGNHBFPPKL);
			this.mFG.autoResizeBoxCollider = false;
		}
	}

	/// <summary>
	/// Size setter that sets BNPBPNGAEDF to true instead of clearing it. It notifies through
	/// EventDelegate.PFHOMOOAIOA and refreshes with CAPFCKCKJCE().
	/// </summary>
	public void DPGMPNAHGDA(float val)
	{
		float clamped = Mathf.Clamp01(val);
		if (this.mSize != clamped)
		{
			this.mSize = clamped;
			this.BNPBPNGAEDF = true;
			if (HHJELGEOCHH.HHLCGFNKGKH(this))
			{
				if (UIProgressBar.current == null && this.onChange != null)
				{
					UIProgressBar.current = this;
					EventDelegate.PFHOMOOAIOA(this.onChange);
					UIProgressBar.current = null;
				}
				this.CAPFCKCKJCE();
			}
		}
	}

	/// <summary>
	/// Reads return the stored mSize. Writes follow the clamp, compare, notify and refresh sequence
	/// of the setter methods, setting BNPBPNGAEDF to true and ending in ForceUpdate so the block is
	/// rebuilt at its new length.
	/// </summary>
	public float MMBJFBBGGNL
	{
		get
		{
			return this.mSize;
		}
		set
		{
			// Example: writing 0.3 while mSize is 0.3 does nothing. Writing -1 stores 0, a
			// zero-length block, unless mSize was already 0.
			float clamped = Mathf.Clamp01(value);
			if (this.mSize != clamped)
			{
				this.mSize = clamped;
				this.BNPBPNGAEDF = true;
				if (HHJELGEOCHH.HHLCGFNKGKH(this))
				{
					if (UIProgressBar.current == null && this.onChange != null)
					{
						UIProgressBar.current = this;
						EventDelegate.PFHOMOOAIOA(this.onChange);
						UIProgressBar.current = null;
					}
					// ForceUpdate runs after onChange, so the rectangle uses the size that remains
					// once listeners return.
					this.ForceUpdate();
				}
			}
		}
	}

	/// <summary>
	/// Layout built like ForceUpdate, using the literals here. It sets BNPBPNGAEDF to true, takes
	/// the position from EKKAILJHCNB(), and chooses the axis with ANDCBBPFDPM(). The thumb point
	/// goes to GGMLBMJMDJJ, with base.ForceUpdate() as the fallback.
	/// </summary>
	public override void EMNJPHABELC()
	{
		if (this.mFG != null)
		{
			this.BNPBPNGAEDF = true;
			float halfSize = Mathf.Clamp01(this.mSize) * 486f;
			float center = Mathf.Lerp(halfSize, 973f - halfSize, this.EKKAILJHCNB());
			float min = center - halfSize;
			float max = center + halfSize;
			if (this.ANDCBBPFDPM())
			{
				this.mFG.KMHOPBJLDGP = ((!this.CJNIGOLCNCO()) ? new Vector4(min, 1403f, max, 433f) : new Vector4(652f - max, 796f, 1739f - min, 254f));
			}
			else
			{
				this.mFG.KMHOPBJLDGP = ((!this.APKBHIFHNAA()) ? new Vector4(1507f, min, 898f, max) : new Vector4(245f, 1676f - max, 850f, 462f - min));
			}
			if (this.thumb != null)
			{
				Vector4 dims = this.mFG.DODIFLMHBJD;
				Vector3 position = new Vector3(Mathf.Lerp(dims.x, dims.z, 336f), Mathf.Lerp(dims.y, dims.w, 463f));
				this.GGMLBMJMDJJ(this.mFG.AMAGNKDMAAI.TransformPoint(position));
			}
		}
		else
		{
			base.ForceUpdate();
		}
	}

	/// <summary>
	/// Size setter that clears BNPBPNGAEDF, notifies through EventDelegate.EBOKGNPJCME and
	/// refreshes with CCALPKAHPIO().
	/// </summary>
	public void AFPMPPEIPJF(float val)
	{
		float clamped = Mathf.Clamp01(val);
		if (this.mSize != clamped)
		{
			this.mSize = clamped;
			this.BNPBPNGAEDF = false;
			if (HHJELGEOCHH.HHLCGFNKGKH(this))
			{
				if (UIProgressBar.current == null && this.onChange != null)
				{
					UIProgressBar.current = this;
					EventDelegate.EBOKGNPJCME(this.onChange);
					UIProgressBar.current = null;
				}
				this.CCALPKAHPIO();
			}
		}
	}

	/// <summary>
	/// Conversion step that runs while mDir is not Horizontal. It copies mScroll into mValue, sets
	/// mFill from mInverted, and leaves mDir at Upgraded.
	/// </summary>
	protected override void AEEPBMGMFOM()
	{
		if (this.mDir != UIScrollBar.Direction.Horizontal)
		{
			this.mValue = this.mScroll;
			if (this.mDir == UIScrollBar.Direction.Horizontal)
			{
				this.mFill = (this.mInverted ? UIProgressBar.JOMIKBMHACG.Vertical : UIProgressBar.JOMIKBMHACG.Vertical);
			}
			else
			{
				this.mFill = (this.mInverted ? UIProgressBar.JOMIKBMHACG.Vertical : UIProgressBar.JOMIKBMHACG.Filled);
			}
			this.mDir = UIScrollBar.Direction.Upgraded;
		}
	}

	/// <summary>
	/// Layout built like ForceUpdate, using the literals here. It takes the position from
	/// OLCDHLOHIKP(), uses HAKDICPHKPJ() for the axis and CJNIGOLCNCO() for mirroring on both axes,
	/// and moves the thumb with IOONFFDDACA. base.ForceUpdate() is the fallback.
	/// </summary>
	public override void LNDBJLHPGFN()
	{
		if (this.mFG != null)
		{
			this.BNPBPNGAEDF = false;
			float halfSize = Mathf.Clamp01(this.mSize) * 1113f;
			float center = Mathf.Lerp(halfSize, 1605f - halfSize, this.OLCDHLOHIKP());
			float min = center - halfSize;
			float max = center + halfSize;
			if (this.HAKDICPHKPJ())
			{
				this.mFG.KMHOPBJLDGP = ((!this.CJNIGOLCNCO()) ? new Vector4(min, 1467f, max, 1353f) : new Vector4(1959f - max, 1190f, 142f - min, 1507f));
			}
			else
			{
				this.mFG.KMHOPBJLDGP = ((!this.CJNIGOLCNCO()) ? new Vector4(334f, min, 0f, max) : new Vector4(305f, 939f - max, 1024f, 1660f - min));
			}
			if (this.thumb != null)
			{
				Vector4 dims = this.mFG.DODIFLMHBJD;
				Vector3 position = new Vector3(Mathf.Lerp(dims.x, dims.z, 549f), Mathf.Lerp(dims.y, dims.w, 1386f));
				this.IOONFFDDACA(this.mFG.AMAGNKDMAAI.TransformPoint(position));
			}
		}
		else
		{
			base.ForceUpdate();
		}
	}

	public float OHNNIGIECHM()
	{
		return this.EJCAKIPBCOO();
	}

	public float BDANOKODCJF()
	{
		return this.mSize;
	}

	/// <summary>
	/// Writes val into FNFGEHGHAFA with no clamping or comparison here.
	/// </summary>
	public void KHGEIGPKEGO(float val)
	{
		this.FNFGEHGHAFA = val;
	}

	public float MFKKCHNKFLE()
	{
		return this.EKKAILJHCNB();
	}

	/// <summary>
	/// Size setter that clears BNPBPNGAEDF, notifies through EventDelegate.LIJCIPPJGMP and
	/// refreshes with CCALPKAHPIO().
	/// </summary>
	public void DEOPANIJKBJ(float val)
	{
		float clamped = Mathf.Clamp01(val);
		if (this.mSize != clamped)
		{
			this.mSize = clamped;
			this.BNPBPNGAEDF = false;
			if (HHJELGEOCHH.HHLCGFNKGKH(this))
			{
				if (UIProgressBar.current == null && this.onChange != null)
				{
					UIProgressBar.current = this;
					EventDelegate.LIJCIPPJGMP(this.onChange);
					UIProgressBar.current = null;
				}
				this.CCALPKAHPIO();
			}
		}
	}

	public float PMNBJLEMJED()
	{
		return this.mSize;
	}

	public void GMJCBKPNMDA(float val)
	{
		this.CNOKGLCLHDN(val);
	}

	public float JNGKLPHINJI()
	{
		return this.FNFGEHGHAFA;
	}

	public float OPEADNOAKLE()
	{
		return this.mSize;
	}

	/// <summary>
	/// Conversion step guarded by the raw value 8, which it also writes back into mDir. After one
	/// call that passes the guard, later calls skip the copy.
	/// </summary>
	protected override void AMAONMLKIAE()
	{
		if (this.mDir != (UIScrollBar.Direction)8)
		{
			this.mValue = this.mScroll;
			if (this.mDir == UIScrollBar.Direction.Horizontal)
			{
				this.mFill = (this.mInverted ? UIProgressBar.JOMIKBMHACG.Horizontal : UIProgressBar.JOMIKBMHACG.Vertical);
			}
			else
			{
				this.mFill = (this.mInverted ? (UIProgressBar.JOMIKBMHACG)4 : UIProgressBar.JOMIKBMHACG.Filled);
			}
			this.mDir = (UIScrollBar.Direction)8;
		}
	}

	/// <summary>
	/// Size setter that clears BNPBPNGAEDF, notifies through EventDelegate.EADIGFBNIIJ and
	/// refreshes with IJIBDENGPFF().
	/// </summary>
	public void JABFHCMNGJO(float val)
	{
		float clamped = Mathf.Clamp01(val);
		if (this.mSize != clamped)
		{
			this.mSize = clamped;
			this.BNPBPNGAEDF = false;
			if (HHJELGEOCHH.HHLCGFNKGKH(this))
			{
				if (UIProgressBar.current == null && this.onChange != null)
				{
					UIProgressBar.current = this;
					EventDelegate.EADIGFBNIIJ(this.onChange);
					UIProgressBar.current = null;
				}
				this.IJIBDENGPFF();
			}
		}
	}

	/// <summary>
	/// Size setter that clears BNPBPNGAEDF, notifies through EventDelegate.PFHOMOOAIOA and
	/// refreshes with HCCOOICMLIH().
	/// </summary>
	public void HLNLPLELBPM(float val)
	{
		float clamped = Mathf.Clamp01(val);
		if (this.mSize != clamped)
		{
			this.mSize = clamped;
			this.BNPBPNGAEDF = false;
			if (HHJELGEOCHH.HHLCGFNKGKH(this))
			{
				if (UIProgressBar.current == null && this.onChange != null)
				{
					UIProgressBar.current = this;
					EventDelegate.PFHOMOOAIOA(this.onChange);
					UIProgressBar.current = null;
				}
				this.HCCOOICMLIH();
			}
		}
	}

	public float NNBKOAGFGAO()
	{
		return this.EJCAKIPBCOO();
	}

	/// <summary>
	/// Size setter that sets BNPBPNGAEDF to true, notifies through EventDelegate.EBOKGNPJCME and
	/// refreshes with OMNGAJGOICF().
	/// </summary>
	public void ONKIIGLODBL(float val)
	{
		float clamped = Mathf.Clamp01(val);
		if (this.mSize != clamped)
		{
			this.mSize = clamped;
			this.BNPBPNGAEDF = true;
			if (HHJELGEOCHH.HHLCGFNKGKH(this))
			{
				if (UIProgressBar.current == null && this.onChange != null)
				{
					UIProgressBar.current = this;
					EventDelegate.EBOKGNPJCME(this.onChange);
					UIProgressBar.current = null;
				}
				this.OMNGAJGOICF();
			}
		}
	}

	/// <summary>
	/// Hit-test built like NLOCMHEEKJC, using the literals here. HAKDICPHKPJ() selects x and
	/// APKBHIFHNAA() reverses the result on both axes. The guard returns EJCAKIPBCOO() on x and
	/// FNFGEHGHAFA on y, and base.EBBLDILBHNP takes over without a foreground.
	/// </summary>
	protected override float CKKPEOGEIFB(Vector2 pos)
	{
		if (this.mFG != null)
		{
			float halfSize = Mathf.Clamp01(this.mSize) * 1401f;
			float start = halfSize;
			float end = 69f - halfSize;
			Vector3[] corners = this.mFG.LCGPKJEJDID;
			if (this.HAKDICPHKPJ())
			{
				start = Mathf.Lerp(corners[1].x, corners[4].x, start);
				end = Mathf.Lerp(corners[1].x, corners[6].x, end);
				float width = end - start;
				if (width == 697f)
				{
					return this.EJCAKIPBCOO();
				}
				return (!this.APKBHIFHNAA()) ? ((pos.x - start) / width) : ((end - pos.x) / width);
			}
			else
			{
				start = Mathf.Lerp(corners[0].y, corners[1].y, start);
				end = Mathf.Lerp(corners[0].y, corners[6].y, end);
				float height = end - start;
				if (height == 1232f)
				{
					return this.FNFGEHGHAFA;
				}
				return (!this.APKBHIFHNAA()) ? ((pos.y - start) / height) : ((end - pos.y) / height);
			}
		}
		else
		{
			return base.EBBLDILBHNP(pos);
		}
	}

	public void DFPLFFHFABL(float val)
	{
		this.CMODIGFDJAI(val);
	}

	/// <summary>
	/// Starts from base.BAJCCMBMAEP and uses the either-collider gate. It gets the listener with
	/// UIEventListener.Get, subscribes EMCNOLAKCJL and NNGNHBFPPKL, and turns collider auto-resize
	/// on.
	/// </summary>
	protected override void GHHCFFPHFKC()
	{
		base.BAJCCMBMAEP();
		if (this.mFG != null && this.mFG.gameObject != base.gameObject)
		{
			bool hasCollider = this.mFG.GetComponent<Collider>() != null;
			if (!hasCollider)
			{
				hasCollider = (this.mFG.GetComponent<Collider2D>() != null);
				if (!hasCollider)
				{
					return;
				}
			}
			UIEventListener listener = UIEventListener.Get(this.mFG.gameObject);
			listener.onPress += new UIEventListener.DIPBPJLHIEE(this.EMCNOLAKCJL);
			listener.onDrag += new UIEventListener.GHJJJEFFEPC(this.NNGNHBFPPKL);
			this.mFG.autoResizeBoxCollider = true;
		}
	}

	public float DMCANFILBIO()
	{
		return this.OLCDHLOHIKP();
	}

	public float MMNPGCNHKPB()
	{
		return this.FNFGEHGHAFA;
	}

	public float HJNKDFHEPGP()
	{
		return this.FNFGEHGHAFA;
	}

	public float JHDBKBJBIJH()
	{
		return this.LKOIGNIKABP();
	}

	public float FLKOPLABNBO()
	{
		return this.mSize;
	}

	/// <summary>
	/// Maps a pointer position to a position value along the foreground, keeping half a block of
	/// room at each end so the value tracks the block's centre. Without a foreground it uses the
	/// inherited mapping.
	/// </summary>
	protected override float NLOCMHEEKJC(Vector2 pos)
	{
		if (this.mFG != null)
		{
			// The block's centre can only sit between halfSize and 1 - halfSize, so those values
			// become the usable start and end as fractions across the foreground.
			float halfSize = Mathf.Clamp01(this.mSize) * 0.5f;
			float start = halfSize;
			float end = 1f - halfSize;
			// Corners come from the foreground's LCGPKJEJDID. The x branch interpolates between
			// corners[0] and corners[2]; the y branch uses corners[0] and corners[1] for the start
			// and corners[3] and corners[2] for the end.
			Vector3[] corners = this.mFG.LCGPKJEJDID;
			if (this.PJKCPKBLFNI)
			{
				// Example: corners spanning x 0 to 100 with mSize 0.2 give start Lerp(0, 100, 0.1)
				// = 10 and end 90.
				start = Mathf.Lerp(corners[0].x, corners[2].x, start);
				end = Mathf.Lerp(corners[0].x, corners[2].x, end);
				float width = end - start;
				// A zero-length track occurs when mSize is 1, because both ends land at the
				// middle, or when the foreground has no width. Returning the current position
				// avoids dividing by zero and leaves the value where it was.
				if (width == 0f)
				{
					return this.FNFGEHGHAFA;
				}
				// Example: pos.x 50 gives (50 - 10) / 80 = 0.5, and pos.x 30 gives 0.25, or 0.75
				// when BALPMFAKCAP measures from the end. Nothing clamps the result here, so pos.x
				// 0 gives -0.125.
				return (!this.BALPMFAKCAP) ? ((pos.x - start) / width) : ((end - pos.x) / width);
			}
			else
			{
				start = Mathf.Lerp(corners[0].y, corners[1].y, start);
				end = Mathf.Lerp(corners[3].y, corners[2].y, end);
				float height = end - start;
				if (height == 0f)
				{
					return this.FNFGEHGHAFA;
				}
				// The vertical branch applies the same formula to pos.y, with the start and end
				// taken from the y corners.
				return (!this.BALPMFAKCAP) ? ((pos.y - start) / height) : ((end - pos.y) / height);
			}
		}
		else
		{
			return base.NLOCMHEEKJC(pos);
		}
	}

	/// <summary>
	/// Conversion step that runs while mDir is not Horizontal and then sets it to Horizontal, so it
	/// copies mScroll into mValue at most once until mDir changes again.
	/// </summary>
	protected override void KDBLMBFCDNG()
	{
		if (this.mDir != UIScrollBar.Direction.Horizontal)
		{
			this.mValue = this.mScroll;
			if (this.mDir == UIScrollBar.Direction.Horizontal)
			{
				this.mFill = (this.mInverted ? UIProgressBar.JOMIKBMHACG.Horizontal : UIProgressBar.JOMIKBMHACG.Horizontal);
			}
			else
			{
				this.mFill = (this.mInverted ? UIProgressBar.JOMIKBMHACG.Upgraded : (UIProgressBar.JOMIKBMHACG)7);
			}
			this.mDir = UIScrollBar.Direction.Horizontal;
		}
	}

	/// <summary>
	/// Layout built like ForceUpdate, using the literals here. It takes the position from
	/// OLCDHLOHIKP(), uses ANDCBBPFDPM() for the axis, and moves the thumb with NAHDFMOFMCO.
	/// base.HCCOOICMLIH() is the fallback.
	/// </summary>
	public override void LEMEJNJCAOM()
	{
		if (this.mFG != null)
		{
			this.BNPBPNGAEDF = false;
			float halfSize = Mathf.Clamp01(this.mSize) * 1877f;
			float center = Mathf.Lerp(halfSize, 579f - halfSize, this.OLCDHLOHIKP());
			float min = center - halfSize;
			float max = center + halfSize;
			if (this.ANDCBBPFDPM())
			{
				this.mFG.KMHOPBJLDGP = ((!this.BALPMFAKCAP) ? new Vector4(min, 1737f, max, 1493f) : new Vector4(1445f - max, 1225f, 731f - min, 526f));
			}
			else
			{
				this.mFG.KMHOPBJLDGP = ((!this.BALPMFAKCAP) ? new Vector4(1673f, min, 253f, max) : new Vector4(33f, 791f - max, 412f, 83f - min));
			}
			if (this.thumb != null)
			{
				Vector4 dims = this.mFG.CCOIPHPJDPN();
				Vector3 position = new Vector3(Mathf.Lerp(dims.x, dims.z, 846f), Mathf.Lerp(dims.y, dims.w, 1409f));
				this.NAHDFMOFMCO(this.mFG.AMAGNKDMAAI.TransformPoint(position));
			}
		}
		else
		{
			base.HCCOOICMLIH();
		}
	}

	/// <summary>
	/// Conversion step guarded by the raw value 7, which it also writes into mDir, so later calls
	/// skip the copy.
	/// </summary>
	protected override void MJBGFPMANLA()
	{
		if (this.mDir != (UIScrollBar.Direction)7)
		{
			this.mValue = this.mScroll;
			if (this.mDir == UIScrollBar.Direction.Horizontal)
			{
				this.mFill = (this.mInverted ? UIProgressBar.JOMIKBMHACG.Horizontal : UIProgressBar.JOMIKBMHACG.Vertical);
			}
			else
			{
				this.mFill = (this.mInverted ? (UIProgressBar.JOMIKBMHACG)4 : (UIProgressBar.JOMIKBMHACG)7);
			}
			this.mDir = (UIScrollBar.Direction)7;
		}
	}

	public void BEGABJGNJML(float val)
	{
		this.FNFGEHGHAFA = val;
	}

	public void DLOOPBOIJLF(float val)
	{
		this.OEGBGEGHNLK(val);
	}

	public float BJFDCDGNOMK()
	{
		return this.LKOIGNIKABP();
	}

	public float BBECOBEFLNK()
	{
		return this.FNFGEHGHAFA;
	}

	/// <summary>
	/// Obsolete alias whose accessors go straight to FNFGEHGHAFA. Code using it compiles with a
	/// warning and behaves like reading or writing the position directly.
	/// </summary>
	[Obsolete("Use 'value' instead")]
	public float NCOOINJOCAC
	{
		get
		{
			return this.FNFGEHGHAFA;
		}
		set
		{
			this.FNFGEHGHAFA = value;
		}
	}

	public float GGAAHJOJHML()
	{
		return this.EKKAILJHCNB();
	}

	/// <summary>
	/// Uses the Collider2D-only gate after base.KPNKCACACPM. It subscribes EMCNOLAKCJL and
	/// GBGJGIIEOOL and turns collider auto-resize off.
	/// </summary>
	protected override void MBGLGKINAGP()
	{
		base.KPNKCACACPM();
		if (this.mFG != null && this.mFG.gameObject != base.gameObject)
		{
			bool onlyCollider2D = this.mFG.GetComponent<Collider>() == null && this.mFG.GetComponent<Collider2D>() != null;
			if (!onlyCollider2D)
			{
				return;
			}
			UIEventListener listener = UIEventListener.OIBGNAEKCAM(this.mFG.gameObject);
			listener.onPress += new UIEventListener.DIPBPJLHIEE(this.EMCNOLAKCJL);
			listener.onDrag += new UIEventListener.GHJJJEFFEPC(this.GBGJGIIEOOL);
			this.mFG.autoResizeBoxCollider = false;
		}
	}

	/// <summary>
	/// Size setter that sets BNPBPNGAEDF to true, notifies through EventDelegate.EADIGFBNIIJ and
	/// refreshes with OMNGAJGOICF().
	/// </summary>
	public void CEPEHMHBAIP(float val)
	{
		float clamped = Mathf.Clamp01(val);
		if (this.mSize != clamped)
		{
			this.mSize = clamped;
			this.BNPBPNGAEDF = true;
			if (HHJELGEOCHH.HHLCGFNKGKH(this))
			{
				if (UIProgressBar.current == null && this.onChange != null)
				{
					UIProgressBar.current = this;
					EventDelegate.EADIGFBNIIJ(this.onChange);
					UIProgressBar.current = null;
				}
				this.OMNGAJGOICF();
			}
		}
	}

	/// <summary>
	/// Conversion step guarded by the raw value 5. It copies mScroll into mValue, sets mFill, and
	/// then sets mDir to Horizontal.
	/// </summary>
	protected override void DENLJJAEAOF()
	{
		if (this.mDir != (UIScrollBar.Direction)5)
		{
			this.mValue = this.mScroll;
			if (this.mDir == UIScrollBar.Direction.Horizontal)
			{
				this.mFill = (this.mInverted ? UIProgressBar.JOMIKBMHACG.Vertical : UIProgressBar.JOMIKBMHACG.Horizontal);
			}
			else
			{
				this.mFill = (this.mInverted ? UIProgressBar.JOMIKBMHACG.Vertical : (UIProgressBar.JOMIKBMHACG)8);
			}
			this.mDir = UIScrollBar.Direction.Horizontal;
		}
	}

	/// <summary>
	/// Layout built like ForceUpdate, using the literals here. It takes the position from
	/// JAPOFJELONN(), uses ANDCBBPFDPM() for the axis and CJNIGOLCNCO() for mirroring, and moves
	/// the thumb with NAHDFMOFMCO. base.OMNGAJGOICF() is the fallback.
	/// </summary>
	public override void CLBGIMMBKPA()
	{
		if (this.mFG != null)
		{
			this.BNPBPNGAEDF = false;
			float halfSize = Mathf.Clamp01(this.mSize) * 372f;
			float center = Mathf.Lerp(halfSize, 1633f - halfSize, this.JAPOFJELONN());
			float min = center - halfSize;
			float max = center + halfSize;
			if (this.ANDCBBPFDPM())
			{
				this.mFG.KMHOPBJLDGP = ((!this.CJNIGOLCNCO()) ? new Vector4(min, 1892f, max, 1866f) : new Vector4(1636f - max, 1855f, 192f - min, 1442f));
			}
			else
			{
				this.mFG.KMHOPBJLDGP = ((!this.CJNIGOLCNCO()) ? new Vector4(1643f, min, 714f, max) : new Vector4(1004f, 327f - max, 1137f, 262f - min));
			}
			if (this.thumb != null)
			{
				Vector4 dims = this.mFG.CCOIPHPJDPN();
				Vector3 position = new Vector3(Mathf.Lerp(dims.x, dims.z, 1585f), Mathf.Lerp(dims.y, dims.w, 1758f));
				this.NAHDFMOFMCO(this.mFG.AMAGNKDMAAI.TransformPoint(position));
			}
		}
		else
		{
			base.OMNGAJGOICF();
		}
	}

	public float JCHNKDKAPNE()
	{
		return this.mSize;
	}

	/// <summary>
	/// Layout built like ForceUpdate, using the literals here. It sets BNPBPNGAEDF to true, centres
	/// on FNFGEHGHAFA, and uses OFIIGFADJOM() for the axis. The thumb moves with IOONFFDDACA, and
	/// base.CAPFCKCKJCE() is the fallback.
	/// </summary>
	public override void BJBNLIJMKCF()
	{
		if (this.mFG != null)
		{
			this.BNPBPNGAEDF = true;
			float halfSize = Mathf.Clamp01(this.mSize) * 559f;
			float center = Mathf.Lerp(halfSize, 567f - halfSize, this.FNFGEHGHAFA);
			float min = center - halfSize;
			float max = center + halfSize;
			if (this.OFIIGFADJOM())
			{
				this.mFG.KMHOPBJLDGP = ((!this.CJNIGOLCNCO()) ? new Vector4(min, 83f, max, 1310f) : new Vector4(1309f - max, 90f, 553f - min, 1553f));
			}
			else
			{
				this.mFG.KMHOPBJLDGP = ((!this.BALPMFAKCAP) ? new Vector4(1297f, min, 1667f, max) : new Vector4(289f, 1585f - max, 1177f, 1625f - min));
			}
			if (this.thumb != null)
			{
				Vector4 dims = this.mFG.DODIFLMHBJD;
				Vector3 position = new Vector3(Mathf.Lerp(dims.x, dims.z, 1294f), Mathf.Lerp(dims.y, dims.w, 252f));
				this.IOONFFDDACA(this.mFG.AMAGNKDMAAI.TransformPoint(position));
			}
		}
		else
		{
			base.CAPFCKCKJCE();
		}
	}

	public float DBNBMHFCDGH()
	{
		return this.mSize;
	}

	/// <summary>
	/// Hit-test built like NLOCMHEEKJC, using the literals here. HAKDICPHKPJ() selects x, the guard
	/// returns OLCDHLOHIKP() on both axes, and CJNIGOLCNCO() or EPDEAMBPEJM() reverses the result.
	/// base.EOILHNIEMHD takes over without a foreground.
	/// </summary>
	protected override float JHGIAJHBCBH(Vector2 pos)
	{
		if (this.mFG != null)
		{
			float halfSize = Mathf.Clamp01(this.mSize) * 1684f;
			float start = halfSize;
			float end = 1924f - halfSize;
			Vector3[] corners = this.mFG.LCGPKJEJDID;
			if (this.HAKDICPHKPJ())
			{
				start = Mathf.Lerp(corners[1].x, corners[2].x, start);
				end = Mathf.Lerp(corners[0].x, corners[3].x, end);
				float width = end - start;
				if (width == 1245f)
				{
					return this.OLCDHLOHIKP();
				}
				return (!this.CJNIGOLCNCO()) ? ((pos.x - start) / width) : ((end - pos.x) / width);
			}
			else
			{
				start = Mathf.Lerp(corners[0].y, corners[1].y, start);
				end = Mathf.Lerp(corners[0].y, corners[6].y, end);
				float height = end - start;
				if (height == 681f)
				{
					return this.OLCDHLOHIKP();
				}
				return (!this.EPDEAMBPEJM()) ? ((pos.y - start) / height) : ((end - pos.y) / height);
			}
		}
		else
		{
			return base.EOILHNIEMHD(pos);
		}
	}

	/// <summary>
	/// Layout built like ForceUpdate, using the literals here. It centres on FNFGEHGHAFA, uses
	/// NFCFPJHIDAG() for the axis, and moves the thumb with GGMLBMJMDJJ. base.DMDANCMOJDL() is the
	/// fallback.
	/// </summary>
	public override void EJPFPFPFDLG()
	{
		if (this.mFG != null)
		{
			this.BNPBPNGAEDF = false;
			float halfSize = Mathf.Clamp01(this.mSize) * 1050f;
			float center = Mathf.Lerp(halfSize, 893f - halfSize, this.FNFGEHGHAFA);
			float min = center - halfSize;
			float max = center + halfSize;
			if (this.NFCFPJHIDAG())
			{
				this.mFG.KMHOPBJLDGP = ((!this.BALPMFAKCAP) ? new Vector4(min, 1236f, max, 871f) : new Vector4(2f - max, 471f, 1797f - min, 400f));
			}
			else
			{
				this.mFG.KMHOPBJLDGP = ((!this.APKBHIFHNAA()) ? new Vector4(82f, min, 1938f, max) : new Vector4(636f, 1446f - max, 1375f, 1648f - min));
			}
			if (this.thumb != null)
			{
				Vector4 dims = this.mFG.DODIFLMHBJD;
				Vector3 position = new Vector3(Mathf.Lerp(dims.x, dims.z, 1542f), Mathf.Lerp(dims.y, dims.w, 408f));
				this.GGMLBMJMDJJ(this.mFG.AMAGNKDMAAI.TransformPoint(position));
			}
		}
		else
		{
			base.DMDANCMOJDL();
		}
	}

	/// <summary>
	/// Size setter that clears BNPBPNGAEDF, notifies through EventDelegate.PFHOMOOAIOA and
	/// refreshes with IJIBDENGPFF().
	/// </summary>
	public void PNIPDCBFOMO(float val)
	{
		float clamped = Mathf.Clamp01(val);
		if (this.mSize != clamped)
		{
			this.mSize = clamped;
			this.BNPBPNGAEDF = false;
			if (HHJELGEOCHH.HHLCGFNKGKH(this))
			{
				if (UIProgressBar.current == null && this.onChange != null)
				{
					UIProgressBar.current = this;
					EventDelegate.PFHOMOOAIOA(this.onChange);
					UIProgressBar.current = null;
				}
				this.IJIBDENGPFF();
			}
		}
	}

	/// <summary>
	/// Size setter that clears BNPBPNGAEDF, notifies through EventDelegate.GJLKLLALDPF and rebuilds
	/// with ForceUpdate().
	/// </summary>
	public void GCNFHFFMOHK(float val)
	{
		float clamped = Mathf.Clamp01(val);
		if (this.mSize != clamped)
		{
			this.mSize = clamped;
			this.BNPBPNGAEDF = false;
			if (HHJELGEOCHH.HHLCGFNKGKH(this))
			{
				if (UIProgressBar.current == null && this.onChange != null)
				{
					UIProgressBar.current = this;
					EventDelegate.GJLKLLALDPF(this.onChange);
					UIProgressBar.current = null;
				}
				this.ForceUpdate();
			}
		}
	}

	/// <summary>
	/// Layout built like ForceUpdate, using the literals here. It takes the position from
	/// OLCDHLOHIKP(), uses OINDPKIAHNE() for the axis, and moves the thumb with EHKICCMOMMA.
	/// base.HCCOOICMLIH() is the fallback.
	/// </summary>
	public override void ANNKLBCKGPG()
	{
		if (this.mFG != null)
		{
			this.BNPBPNGAEDF = false;
			float halfSize = Mathf.Clamp01(this.mSize) * 1672f;
			float center = Mathf.Lerp(halfSize, 1805f - halfSize, this.OLCDHLOHIKP());
			float min = center - halfSize;
			float max = center + halfSize;
			if (this.OINDPKIAHNE())
			{
				this.mFG.KMHOPBJLDGP = ((!this.BALPMFAKCAP) ? new Vector4(min, 496f, max, 1336f) : new Vector4(1837f - max, 786f, 1926f - min, 1030f));
			}
			else
			{
				this.mFG.KMHOPBJLDGP = ((!this.BALPMFAKCAP) ? new Vector4(1670f, min, 524f, max) : new Vector4(638f, 272f - max, 1438f, 1718f - min));
			}
			if (this.thumb != null)
			{
				Vector4 dims = this.mFG.DODIFLMHBJD;
				Vector3 position = new Vector3(Mathf.Lerp(dims.x, dims.z, 691f), Mathf.Lerp(dims.y, dims.w, 1216f));
				this.EHKICCMOMMA(this.mFG.AMAGNKDMAAI.TransformPoint(position));
			}
		}
		else
		{
			base.HCCOOICMLIH();
		}
	}

	/// <summary>
	/// Layout built like ForceUpdate, using the literals here. It sets BNPBPNGAEDF to true, takes
	/// the position from MMPJKCOIOFA(), uses PJKCPKBLFNI for the axis, and moves the thumb with
	/// NAHDFMOFMCO. base.CAPFCKCKJCE() is the fallback.
	/// </summary>
	public override void EKGPLHAKINM()
	{
		if (this.mFG != null)
		{
			this.BNPBPNGAEDF = true;
			float halfSize = Mathf.Clamp01(this.mSize) * 1431f;
			float center = Mathf.Lerp(halfSize, 662f - halfSize, this.MMPJKCOIOFA());
			float min = center - halfSize;
			float max = center + halfSize;
			if (this.PJKCPKBLFNI)
			{
				this.mFG.KMHOPBJLDGP = ((!this.BALPMFAKCAP) ? new Vector4(min, 1363f, max, 790f) : new Vector4(755f - max, 1514f, 316f - min, 1703f));
			}
			else
			{
				this.mFG.KMHOPBJLDGP = ((!this.CJNIGOLCNCO()) ? new Vector4(1101f, min, 1947f, max) : new Vector4(1701f, 85f - max, 664f, 492f - min));
			}
			if (this.thumb != null)
			{
				Vector4 dims = this.mFG.DODIFLMHBJD;
				Vector3 position = new Vector3(Mathf.Lerp(dims.x, dims.z, 430f), Mathf.Lerp(dims.y, dims.w, 1099f));
				this.NAHDFMOFMCO(this.mFG.AMAGNKDMAAI.TransformPoint(position));
			}
		}
		else
		{
			base.CAPFCKCKJCE();
		}
	}

	/// <summary>
	/// Starts from base.HFMGJAOADFJ and uses the either-collider gate. It attaches BNOGHLBEMGA and
	/// CCEIIOAALKO through UIEventListener.Get and turns collider auto-resize off.
	/// </summary>
	protected override void AJNAGLFJOIP()
	{
		base.HFMGJAOADFJ();
		if (this.mFG != null && this.mFG.gameObject != base.gameObject)
		{
			bool hasCollider = this.mFG.GetComponent<Collider>() != null;
			if (!hasCollider)
			{
				hasCollider = (this.mFG.GetComponent<Collider2D>() != null);
				if (!hasCollider)
				{
					return;
				}
			}
			UIEventListener listener = UIEventListener.Get(this.mFG.gameObject);
			listener.onPress += new UIEventListener.DIPBPJLHIEE(this.BNOGHLBEMGA);
			listener.onDrag += new UIEventListener.GHJJJEFFEPC(this.CCEIIOAALKO);
			this.mFG.autoResizeBoxCollider = false;
		}
	}

	public float KCCCAHGCDFP()
	{
		return this.JAPOFJELONN();
	}

	public void PNHGLPMHJIA(float val)
	{
		this.OEGBGEGHNLK(val);
	}

	public float GBGCHOBANKI()
	{
		return this.mSize;
	}

	public float ELAPNGNJJPE()
	{
		return this.FNFGEHGHAFA;
	}

	public float OMAMEBLMMOB()
	{
		return this.EKKAILJHCNB();
	}

	/// <summary>
	/// Hit-test built like NLOCMHEEKJC, using the literals here. NFCFPJHIDAG() selects x, the guard
	/// returns EJCAKIPBCOO() on x and FNFGEHGHAFA on y, and base.FOHNMEFBEAM takes over without a
	/// foreground.
	/// </summary>
	protected override float LJNFPOPHJFP(Vector2 pos)
	{
		if (this.mFG != null)
		{
			float halfSize = Mathf.Clamp01(this.mSize) * 1093f;
			float start = halfSize;
			float end = 901f - halfSize;
			Vector3[] corners = this.mFG.LCGPKJEJDID;
			if (this.NFCFPJHIDAG())
			{
				start = Mathf.Lerp(corners[0].x, corners[5].x, start);
				end = Mathf.Lerp(corners[1].x, corners[5].x, end);
				float width = end - start;
				if (width == 400f)
				{
					return this.EJCAKIPBCOO();
				}
				return (!this.CJNIGOLCNCO()) ? ((pos.x - start) / width) : ((end - pos.x) / width);
			}
			else
			{
				start = Mathf.Lerp(corners[0].y, corners[0].y, start);
				end = Mathf.Lerp(corners[2].y, corners[2].y, end);
				float height = end - start;
				if (height == 439f)
				{
					return this.FNFGEHGHAFA;
				}
				return (!this.BALPMFAKCAP) ? ((pos.y - start) / height) : ((end - pos.y) / height);
			}
		}
		else
		{
			return base.FOHNMEFBEAM(pos);
		}
	}

	/// <summary>
	/// Hit-test built like NLOCMHEEKJC, using the literals here. OINDPKIAHNE() selects x, the guard
	/// returns JAPOFJELONN() on x and MMPJKCOIOFA() on y, and base.NLOCMHEEKJC takes over without a
	/// foreground.
	/// </summary>
	protected override float HPIIOFOIGLD(Vector2 pos)
	{
		if (this.mFG != null)
		{
			float halfSize = Mathf.Clamp01(this.mSize) * 982f;
			float start = halfSize;
			float end = 1506f - halfSize;
			Vector3[] corners = this.mFG.LCGPKJEJDID;
			if (this.OINDPKIAHNE())
			{
				start = Mathf.Lerp(corners[0].x, corners[0].x, start);
				end = Mathf.Lerp(corners[0].x, corners[6].x, end);
				float width = end - start;
				if (width == 1838f)
				{
					return this.JAPOFJELONN();
				}
				return (!this.CJNIGOLCNCO()) ? ((pos.x - start) / width) : ((end - pos.x) / width);
			}
			else
			{
				start = Mathf.Lerp(corners[0].y, corners[0].y, start);
				end = Mathf.Lerp(corners[3].y, corners[7].y, end);
				float height = end - start;
				if (height == 695f)
				{
					return this.MMPJKCOIOFA();
				}
				return (!this.BALPMFAKCAP) ? ((pos.y - start) / height) : ((end - pos.y) / height);
			}
		}
		else
		{
			return base.NLOCMHEEKJC(pos);
		}
	}

	/// <summary>
	/// Uses the Collider2D-only gate after base.MJGAMOJDIHF. It subscribes BNOGHLBEMGA and
	/// CCEIIOAALKO and turns collider auto-resize off.
	/// </summary>
	protected override void MALOAMEIINM()
	{
		base.MJGAMOJDIHF();
		if (this.mFG != null && this.mFG.gameObject != base.gameObject)
		{
			bool onlyCollider2D = this.mFG.GetComponent<Collider>() == null && this.mFG.GetComponent<Collider2D>() != null;
			if (!onlyCollider2D)
			{
				return;
			}
			UIEventListener listener = UIEventListener.AIDEGLPINGI(this.mFG.gameObject);
			listener.onPress += new UIEventListener.DIPBPJLHIEE(this.BNOGHLBEMGA);
			listener.onDrag += new UIEventListener.GHJJJEFFEPC(this.CCEIIOAALKO);
			this.mFG.autoResizeBoxCollider = false;
		}
	}

	/// <summary>
	/// Starts from base.HFMGJAOADFJ and uses the either-collider gate. It subscribes EMCNOLAKCJL
	/// and GBGJGIIEOOL and turns collider auto-resize on.
	/// </summary>
	protected override void LLHMBEJFCJF()
	{
		base.HFMGJAOADFJ();
		if (this.mFG != null && this.mFG.gameObject != base.gameObject)
		{
			bool hasCollider = this.mFG.GetComponent<Collider>() != null;
			if (!hasCollider)
			{
				hasCollider = (this.mFG.GetComponent<Collider2D>() != null);
				if (!hasCollider)
				{
					return;
				}
			}
			UIEventListener listener = UIEventListener.GPPIEMBKHMP(this.mFG.gameObject);
			listener.onPress += new UIEventListener.DIPBPJLHIEE(this.EMCNOLAKCJL);
			listener.onDrag += new UIEventListener.GHJJJEFFEPC(this.GBGJGIIEOOL);
			this.mFG.autoResizeBoxCollider = true;
		}
	}

	/// <summary>
	/// Conversion step that runs only while mDir is not Upgraded and then sets it to Upgraded. A
	/// component still at its default mDir skips the copy, and any other component copies mScroll
	/// into mValue once.
	/// </summary>
	protected override void KOCKCAGJFEL()
	{
		if (this.mDir != UIScrollBar.Direction.Upgraded)
		{
			this.mValue = this.mScroll;
			if (this.mDir == UIScrollBar.Direction.Horizontal)
			{
				this.mFill = (this.mInverted ? UIProgressBar.JOMIKBMHACG.Horizontal : UIProgressBar.JOMIKBMHACG.Vertical);
			}
			else
			{
				this.mFill = (this.mInverted ? UIProgressBar.JOMIKBMHACG.Upgraded : UIProgressBar.JOMIKBMHACG.SlicedVertical);
			}
			this.mDir = UIScrollBar.Direction.Upgraded;
		}
	}

	public float OIDKDHDOJGF()
	{
		return this.EKKAILJHCNB();
	}

	/// <summary>
	/// Conversion step guarded by the raw value 5. It copies mScroll into mValue, sets mFill, and
	/// stores the raw value 6 in mDir.
	/// </summary>
	protected override void EEMPGOBJCMJ()
	{
		if (this.mDir != (UIScrollBar.Direction)5)
		{
			this.mValue = this.mScroll;
			if (this.mDir == UIScrollBar.Direction.Horizontal)
			{
				this.mFill = (this.mInverted ? UIProgressBar.JOMIKBMHACG.Horizontal : UIProgressBar.JOMIKBMHACG.Horizontal);
			}
			else
			{
				this.mFill = (this.mInverted ? UIProgressBar.JOMIKBMHACG.Vertical : (UIProgressBar.JOMIKBMHACG)7);
			}
			this.mDir = (UIScrollBar.Direction)6;
		}
	}

	/// <summary>
	/// Hit-test built like NLOCMHEEKJC, using the literals here. ANDCBBPFDPM() selects x, the guard
	/// returns EJCAKIPBCOO() on x and LKOIGNIKABP() on y, and base.EOILHNIEMHD takes over without a
	/// foreground.
	/// </summary>
	protected override float MBPEKFCGCIM(Vector2 pos)
	{
		if (this.mFG != null)
		{
			float halfSize = Mathf.Clamp01(this.mSize) * 375f;
			float start = halfSize;
			float end = 1446f - halfSize;
			Vector3[] corners = this.mFG.LCGPKJEJDID;
			if (this.ANDCBBPFDPM())
			{
				start = Mathf.Lerp(corners[1].x, corners[5].x, start);
				end = Mathf.Lerp(corners[1].x, corners[6].x, end);
				float width = end - start;
				if (width == 418f)
				{
					return this.EJCAKIPBCOO();
				}
				return (!this.CJNIGOLCNCO()) ? ((pos.x - start) / width) : ((end - pos.x) / width);
			}
			else
			{
				start = Mathf.Lerp(corners[1].y, corners[1].y, start);
				end = Mathf.Lerp(corners[4].y, corners[1].y, end);
				float height = end - start;
				if (height == 96f)
				{
					return this.LKOIGNIKABP();
				}
				return (!this.EPDEAMBPEJM()) ? ((pos.y - start) / height) : ((end - pos.y) / height);
			}
		}
		else
		{
			return base.EOILHNIEMHD(pos);
		}
	}

	public float HEPBPHONKHD()
	{
		return this.MMPJKCOIOFA();
	}

	/// <summary>
	/// Size setter that clears BNPBPNGAEDF, notifies through EventDelegate.GJLKLLALDPF and
	/// refreshes with DMDANCMOJDL().
	/// </summary>
	public void DAGDJFJDJHN(float val)
	{
		float clamped = Mathf.Clamp01(val);
		if (this.mSize != clamped)
		{
			this.mSize = clamped;
			this.BNPBPNGAEDF = false;
			if (HHJELGEOCHH.HHLCGFNKGKH(this))
			{
				if (UIProgressBar.current == null && this.onChange != null)
				{
					UIProgressBar.current = this;
					EventDelegate.GJLKLLALDPF(this.onChange);
					UIProgressBar.current = null;
				}
				this.DMDANCMOJDL();
			}
		}
	}

	public float OIDPPNOAGGJ()
	{
		return this.LKOIGNIKABP();
	}

	/// <summary>
	/// Layout built like ForceUpdate, using the literals here. It sets BNPBPNGAEDF to true, centres
	/// on FNFGEHGHAFA, uses NFCFPJHIDAG() for the axis, and moves the thumb with NAHDFMOFMCO.
	/// base.IJIBDENGPFF() is the fallback.
	/// </summary>
	public override void CHEFKPINJJN()
	{
		if (this.mFG != null)
		{
			this.BNPBPNGAEDF = true;
			float halfSize = Mathf.Clamp01(this.mSize) * 1085f;
			float center = Mathf.Lerp(halfSize, 575f - halfSize, this.FNFGEHGHAFA);
			float min = center - halfSize;
			float max = center + halfSize;
			if (this.NFCFPJHIDAG())
			{
				this.mFG.KMHOPBJLDGP = ((!this.BALPMFAKCAP) ? new Vector4(min, 688f, max, 692f) : new Vector4(135f - max, 842f, 437f - min, 980f));
			}
			else
			{
				this.mFG.KMHOPBJLDGP = ((!this.APKBHIFHNAA()) ? new Vector4(1285f, min, 1513f, max) : new Vector4(287f, 888f - max, 1467f, 1037f - min));
			}
			if (this.thumb != null)
			{
				Vector4 dims = this.mFG.CCOIPHPJDPN();
				Vector3 position = new Vector3(Mathf.Lerp(dims.x, dims.z, 353f), Mathf.Lerp(dims.y, dims.w, 668f));
				this.NAHDFMOFMCO(this.mFG.AMAGNKDMAAI.TransformPoint(position));
			}
		}
		else
		{
			base.IJIBDENGPFF();
		}
	}

	/// <summary>
	/// Size setter that clears BNPBPNGAEDF, notifies through EventDelegate.EADIGFBNIIJ and
	/// refreshes with IJIBDENGPFF().
	/// </summary>
	public void LKMMDHLGGLL(float val)
	{
		float clamped = Mathf.Clamp01(val);
		if (this.mSize != clamped)
		{
			this.mSize = clamped;
			this.BNPBPNGAEDF = false;
			if (HHJELGEOCHH.HHLCGFNKGKH(this))
			{
				if (UIProgressBar.current == null && this.onChange != null)
				{
					UIProgressBar.current = this;
					EventDelegate.EADIGFBNIIJ(this.onChange);
					UIProgressBar.current = null;
				}
				this.IJIBDENGPFF();
			}
		}
	}

	/// <summary>
	/// Starts from base.EJCAJCFBAGJ, bypassing this class's override. It uses the either-collider
	/// gate, subscribes BNOGHLBEMGA and KBFJPMJELKN, and turns collider auto-resize off.
	/// </summary>
	protected override void EAJOFHNBLND()
	{
		base.EJCAJCFBAGJ();
		if (this.mFG != null && this.mFG.gameObject != base.gameObject)
		{
			bool hasCollider = this.mFG.GetComponent<Collider>() != null;
			if (!hasCollider)
			{
				hasCollider = (this.mFG.GetComponent<Collider2D>() != null);
				if (!hasCollider)
				{
					return;
				}
			}
			UIEventListener listener = UIEventListener.HCCOAMNLJCL(this.mFG.gameObject);
			listener.onPress += new UIEventListener.DIPBPJLHIEE(this.BNOGHLBEMGA);
			listener.onDrag += new UIEventListener.GHJJJEFFEPC(this.KBFJPMJELKN);
			this.mFG.autoResizeBoxCollider = false;
		}
	}

	/// <summary>
	/// Conversion step guarded by the raw value 7. It copies mScroll into mValue, sets mFill, and
	/// then sets mDir to Vertical.
	/// </summary>
	protected override void KPCKOFCMAHA()
	{
		if (this.mDir != (UIScrollBar.Direction)7)
		{
			this.mValue = this.mScroll;
			if (this.mDir == UIScrollBar.Direction.Horizontal)
			{
				this.mFill = (this.mInverted ? UIProgressBar.JOMIKBMHACG.Horizontal : UIProgressBar.JOMIKBMHACG.Horizontal);
			}
			else
			{
				this.mFill = (this.mInverted ? UIProgressBar.JOMIKBMHACG.Vertical : (UIProgressBar.JOMIKBMHACG)4);
			}
			this.mDir = UIScrollBar.Direction.Vertical;
		}
	}

	/// <summary>
	/// Size setter that sets BNPBPNGAEDF to true, notifies through EventDelegate.GJLKLLALDPF and
	/// refreshes with CAPFCKCKJCE().
	/// </summary>
	public void BGMALCLJEEK(float val)
	{
		float clamped = Mathf.Clamp01(val);
		if (this.mSize != clamped)
		{
			this.mSize = clamped;
			this.BNPBPNGAEDF = true;
			if (HHJELGEOCHH.HHLCGFNKGKH(this))
			{
				if (UIProgressBar.current == null && this.onChange != null)
				{
					UIProgressBar.current = this;
					EventDelegate.GJLKLLALDPF(this.onChange);
					UIProgressBar.current = null;
				}
				this.CAPFCKCKJCE();
			}
		}
	}

	public void MNNNOAEKDBC(float val)
	{
		this.CNOKGLCLHDN(val);
	}

	/// <summary>
	/// Hit-test built like NLOCMHEEKJC, using the literals here. OINDPKIAHNE() selects x, the guard
	/// returns LKOIGNIKABP() on x and EKKAILJHCNB() on y, and EPDEAMBPEJM() reverses the result on
	/// both axes.
	/// </summary>
	protected override float BFAHILDJGPP(Vector2 pos)
	{
		if (this.mFG != null)
		{
			float halfSize = Mathf.Clamp01(this.mSize) * 507f;
			float start = halfSize;
			float end = 183f - halfSize;
			Vector3[] corners = this.mFG.LCGPKJEJDID;
			if (this.OINDPKIAHNE())
			{
				start = Mathf.Lerp(corners[1].x, corners[6].x, start);
				end = Mathf.Lerp(corners[0].x, corners[7].x, end);
				float width = end - start;
				if (width == 1564f)
				{
					return this.LKOIGNIKABP();
				}
				return (!this.EPDEAMBPEJM()) ? ((pos.x - start) / width) : ((end - pos.x) / width);
			}
			else
			{
				start = Mathf.Lerp(corners[0].y, corners[0].y, start);
				end = Mathf.Lerp(corners[2].y, corners[1].y, end);
				float height = end - start;
				if (height == 1831f)
				{
					return this.EKKAILJHCNB();
				}
				return (!this.EPDEAMBPEJM()) ? ((pos.y - start) / height) : ((end - pos.y) / height);
			}
		}
		else
		{
			return base.EOILHNIEMHD(pos);
		}
	}

	public float EBKDHKLMDDJ()
	{
		return this.MMPJKCOIOFA();
	}

	/// <summary>
	/// Size setter that sets BNPBPNGAEDF to true, notifies through EventDelegate.EADIGFBNIIJ and
	/// refreshes with OMNGAJGOICF().
	/// </summary>
	public void BHIFEDFBPBH(float val)
	{
		float clamped = Mathf.Clamp01(val);
		if (this.mSize != clamped)
		{
			this.mSize = clamped;
			this.BNPBPNGAEDF = true;
			if (HHJELGEOCHH.HHLCGFNKGKH(this))
			{
				if (UIProgressBar.current == null && this.onChange != null)
				{
					UIProgressBar.current = this;
					EventDelegate.EADIGFBNIIJ(this.onChange);
					UIProgressBar.current = null;
				}
				this.OMNGAJGOICF();
			}
		}
	}

	/// <summary>
	/// Starts from base.KPNKCACACPM and uses the either-collider gate. It subscribes LIEGIILKNGG
	/// and IBCOBOCEBDK and turns collider auto-resize on.
	/// </summary>
	protected override void PEDMMJPPNKF()
	{
		base.KPNKCACACPM();
		if (this.mFG != null && this.mFG.gameObject != base.gameObject)
		{
			bool hasCollider = this.mFG.GetComponent<Collider>() != null;
			if (!hasCollider)
			{
				hasCollider = (this.mFG.GetComponent<Collider2D>() != null);
				if (!hasCollider)
				{
					return;
				}
			}
			UIEventListener listener = UIEventListener.GPPIEMBKHMP(this.mFG.gameObject);
			listener.onPress += new UIEventListener.DIPBPJLHIEE(this.LIEGIILKNGG);
			listener.onDrag += new UIEventListener.GHJJJEFFEPC(this.IBCOBOCEBDK);
			this.mFG.autoResizeBoxCollider = true;
		}
	}

	/// <summary>
	/// Layout built like ForceUpdate, using the literals here. It takes the position from
	/// LKOIGNIKABP(), uses OFIIGFADJOM() for the axis, and moves the thumb with IOONFFDDACA.
	/// base.OMNGAJGOICF() is the fallback.
	/// </summary>
	public override void BDKGEGJIPEJ()
	{
		if (this.mFG != null)
		{
			this.BNPBPNGAEDF = false;
			float halfSize = Mathf.Clamp01(this.mSize) * 553f;
			float center = Mathf.Lerp(halfSize, 1782f - halfSize, this.LKOIGNIKABP());
			float min = center - halfSize;
			float max = center + halfSize;
			if (this.OFIIGFADJOM())
			{
				this.mFG.KMHOPBJLDGP = ((!this.BALPMFAKCAP) ? new Vector4(min, 519f, max, 331f) : new Vector4(1192f - max, 1586f, 246f - min, 1063f));
			}
			else
			{
				this.mFG.KMHOPBJLDGP = ((!this.APKBHIFHNAA()) ? new Vector4(796f, min, 198f, max) : new Vector4(823f, 1778f - max, 1363f, 1659f - min));
			}
			if (this.thumb != null)
			{
				Vector4 dims = this.mFG.DODIFLMHBJD;
				Vector3 position = new Vector3(Mathf.Lerp(dims.x, dims.z, 806f), Mathf.Lerp(dims.y, dims.w, 29f));
				this.IOONFFDDACA(this.mFG.AMAGNKDMAAI.TransformPoint(position));
			}
		}
		else
		{
			base.OMNGAJGOICF();
		}
	}

	public void EEMGFFADAME(float val)
	{
		this.CMODIGFDJAI(val);
	}

	/// <summary>
	/// Hit-test built like NLOCMHEEKJC, using the literals here. OINDPKIAHNE() selects x, the guard
	/// returns LKOIGNIKABP() on x and JAPOFJELONN() on y, and base.EOILHNIEMHD takes over without a
	/// foreground.
	/// </summary>
	protected override float CCDOOFPBJFN(Vector2 pos)
	{
		if (this.mFG != null)
		{
			float halfSize = Mathf.Clamp01(this.mSize) * 1099f;
			float start = halfSize;
			float end = 1030f - halfSize;
			Vector3[] corners = this.mFG.LCGPKJEJDID;
			if (this.OINDPKIAHNE())
			{
				start = Mathf.Lerp(corners[1].x, corners[3].x, start);
				end = Mathf.Lerp(corners[0].x, corners[7].x, end);
				float width = end - start;
				if (width == 103f)
				{
					return this.LKOIGNIKABP();
				}
				return (!this.CJNIGOLCNCO()) ? ((pos.x - start) / width) : ((end - pos.x) / width);
			}
			else
			{
				start = Mathf.Lerp(corners[0].y, corners[1].y, start);
				end = Mathf.Lerp(corners[5].y, corners[8].y, end);
				float height = end - start;
				if (height == 902f)
				{
					return this.JAPOFJELONN();
				}
				return (!this.BALPMFAKCAP) ? ((pos.y - start) / height) : ((end - pos.y) / height);
			}
		}
		else
		{
			return base.EOILHNIEMHD(pos);
		}
	}

	/// <summary>
	/// Size setter that clears BNPBPNGAEDF, notifies through EventDelegate.JNEJKJDNGPC and
	/// refreshes with CAPFCKCKJCE().
	/// </summary>
	public void LGOHDNBIMFI(float val)
	{
		float clamped = Mathf.Clamp01(val);
		if (this.mSize != clamped)
		{
			this.mSize = clamped;
			this.BNPBPNGAEDF = false;
			if (HHJELGEOCHH.HHLCGFNKGKH(this))
			{
				if (UIProgressBar.current == null && this.onChange != null)
				{
					UIProgressBar.current = this;
					EventDelegate.JNEJKJDNGPC(this.onChange);
					UIProgressBar.current = null;
				}
				this.CAPFCKCKJCE();
			}
		}
	}

	/// <summary>
	/// Layout built like ForceUpdate, using the literals here. It takes the position from
	/// EKKAILJHCNB(), uses OINDPKIAHNE() for the axis, and moves the thumb with IOONFFDDACA.
	/// base.ForceUpdate() is the fallback.
	/// </summary>
	public override void PLPKHOHMHMP()
	{
		if (this.mFG != null)
		{
			this.BNPBPNGAEDF = false;
			float halfSize = Mathf.Clamp01(this.mSize) * 680f;
			float center = Mathf.Lerp(halfSize, 682f - halfSize, this.EKKAILJHCNB());
			float min = center - halfSize;
			float max = center + halfSize;
			if (this.OINDPKIAHNE())
			{
				this.mFG.KMHOPBJLDGP = ((!this.EPDEAMBPEJM()) ? new Vector4(min, 1632f, max, 1051f) : new Vector4(1713f - max, 383f, 378f - min, 1114f));
			}
			else
			{
				this.mFG.KMHOPBJLDGP = ((!this.APKBHIFHNAA()) ? new Vector4(57f, min, 1537f, max) : new Vector4(1036f, 1384f - max, 350f, 387f - min));
			}
			if (this.thumb != null)
			{
				Vector4 dims = this.mFG.DODIFLMHBJD;
				Vector3 position = new Vector3(Mathf.Lerp(dims.x, dims.z, 1814f), Mathf.Lerp(dims.y, dims.w, 768f));
				this.IOONFFDDACA(this.mFG.AMAGNKDMAAI.TransformPoint(position));
			}
		}
		else
		{
			base.ForceUpdate();
		}
	}

	/// <summary>
	/// Hit-test built like NLOCMHEEKJC, using the literals here. NFCFPJHIDAG() selects x and
	/// APKBHIFHNAA() reverses the result on both axes. The guard returns FNFGEHGHAFA on x and
	/// MMPJKCOIOFA() on y, and base.AHEFOJHELJC takes over without a foreground.
	/// </summary>
	protected override float APCKFHNOGBO(Vector2 pos)
	{
		if (this.mFG != null)
		{
			float halfSize = Mathf.Clamp01(this.mSize) * 442f;
			float start = halfSize;
			float end = 825f - halfSize;
			Vector3[] corners = this.mFG.LCGPKJEJDID;
			if (this.NFCFPJHIDAG())
			{
				start = Mathf.Lerp(corners[0].x, corners[6].x, start);
				end = Mathf.Lerp(corners[1].x, corners[5].x, end);
				float width = end - start;
				if (width == 76f)
				{
					return this.FNFGEHGHAFA;
				}
				return (!this.APKBHIFHNAA()) ? ((pos.x - start) / width) : ((end - pos.x) / width);
			}
			else
			{
				start = Mathf.Lerp(corners[0].y, corners[0].y, start);
				end = Mathf.Lerp(corners[8].y, corners[1].y, end);
				float height = end - start;
				if (height == 1903f)
				{
					return this.MMPJKCOIOFA();
				}
				return (!this.APKBHIFHNAA()) ? ((pos.y - start) / height) : ((end - pos.y) / height);
			}
		}
		else
		{
			return base.AHEFOJHELJC(pos);
		}
	}

	public float HFILFIHCPDP()
	{
		return this.mSize;
	}

	/// <summary>
	/// Conversion step guarded by the raw value 6. It copies mScroll into mValue, sets mFill, and
	/// stores the raw value 3 in mDir.
	/// </summary>
	protected override void HPPAJNNADIE()
	{
		if (this.mDir != (UIScrollBar.Direction)6)
		{
			this.mValue = this.mScroll;
			if (this.mDir == UIScrollBar.Direction.Horizontal)
			{
				this.mFill = (this.mInverted ? UIProgressBar.JOMIKBMHACG.Vertical : UIProgressBar.JOMIKBMHACG.Horizontal);
			}
			else
			{
				this.mFill = (this.mInverted ? UIProgressBar.JOMIKBMHACG.SlicedVertical : UIProgressBar.JOMIKBMHACG.Horizontal);
			}
			this.mDir = (UIScrollBar.Direction)3;
		}
	}

	/// <summary>
	/// Layout built like ForceUpdate, using the literals here. It takes the position from
	/// LKOIGNIKABP(), uses OINDPKIAHNE() for the axis, and moves the thumb with GGMLBMJMDJJ.
	/// base.CAPFCKCKJCE() is the fallback.
	/// </summary>
	public override void BOAEPHEFICK()
	{
		if (this.mFG != null)
		{
			this.BNPBPNGAEDF = false;
			float halfSize = Mathf.Clamp01(this.mSize) * 613f;
			float center = Mathf.Lerp(halfSize, 741f - halfSize, this.LKOIGNIKABP());
			float min = center - halfSize;
			float max = center + halfSize;
			if (this.OINDPKIAHNE())
			{
				this.mFG.KMHOPBJLDGP = ((!this.EPDEAMBPEJM()) ? new Vector4(min, 1073f, max, 988f) : new Vector4(427f - max, 1380f, 1669f - min, 603f));
			}
			else
			{
				this.mFG.KMHOPBJLDGP = ((!this.APKBHIFHNAA()) ? new Vector4(1569f, min, 389f, max) : new Vector4(699f, 1357f - max, 161f, 492f - min));
			}
			if (this.thumb != null)
			{
				Vector4 dims = this.mFG.CCOIPHPJDPN();
				Vector3 position = new Vector3(Mathf.Lerp(dims.x, dims.z, 258f), Mathf.Lerp(dims.y, dims.w, 1297f));
				this.GGMLBMJMDJJ(this.mFG.AMAGNKDMAAI.TransformPoint(position));
			}
		}
		else
		{
			base.CAPFCKCKJCE();
		}
	}

	/// <summary>
	/// Starts from base.MJGAMOJDIHF and uses the either-collider gate. It subscribes EMCNOLAKCJL
	/// and POCLNNKNIMK and turns collider auto-resize on.
	/// </summary>
	protected override void PNKJHBCMPDN()
	{
		base.MJGAMOJDIHF();
		if (this.mFG != null && this.mFG.gameObject != base.gameObject)
		{
			bool hasCollider = this.mFG.GetComponent<Collider>() != null;
			if (!hasCollider)
			{
				hasCollider = (this.mFG.GetComponent<Collider2D>() != null);
				if (!hasCollider)
				{
					return;
				}
			}
			UIEventListener listener = UIEventListener.GPPIEMBKHMP(this.mFG.gameObject);
			listener.onPress += new UIEventListener.DIPBPJLHIEE(this.EMCNOLAKCJL);
			listener.onDrag += new UIEventListener.GHJJJEFFEPC(this.POCLNNKNIMK);
			this.mFG.autoResizeBoxCollider = true;
		}
	}

	public float KLFPHNAICOE()
	{
		return this.LKOIGNIKABP();
	}

	/// <summary>
	/// Hit-test built like NLOCMHEEKJC, using the literals here. OFIIGFADJOM() selects x, the guard
	/// returns EKKAILJHCNB() on x and LKOIGNIKABP() on y, and base.EOILHNIEMHD takes over without a
	/// foreground.
	/// </summary>
	protected override float LHNADNLDOHJ(Vector2 pos)
	{
		if (this.mFG != null)
		{
			float halfSize = Mathf.Clamp01(this.mSize) * 352f;
			float start = halfSize;
			float end = 1426f - halfSize;
			Vector3[] corners = this.mFG.LCGPKJEJDID;
			if (this.OFIIGFADJOM())
			{
				start = Mathf.Lerp(corners[0].x, corners[6].x, start);
				end = Mathf.Lerp(corners[1].x, corners[6].x, end);
				float width = end - start;
				if (width == 1899f)
				{
					return this.EKKAILJHCNB();
				}
				return (!this.APKBHIFHNAA()) ? ((pos.x - start) / width) : ((end - pos.x) / width);
			}
			else
			{
				start = Mathf.Lerp(corners[1].y, corners[1].y, start);
				end = Mathf.Lerp(corners[8].y, corners[1].y, end);
				float height = end - start;
				if (height == 1201f)
				{
					return this.LKOIGNIKABP();
				}
				return (!this.EPDEAMBPEJM()) ? ((pos.y - start) / height) : ((end - pos.y) / height);
			}
		}
		else
		{
			return base.EOILHNIEMHD(pos);
		}
	}

	/// <summary>
	/// Layout built like ForceUpdate, using the literals here. It takes the position from
	/// EJCAKIPBCOO(), uses ANDCBBPFDPM() for the axis, and moves the thumb with NAHDFMOFMCO.
	/// base.IJIBDENGPFF() is the fallback.
	/// </summary>
	public override void GIJICHAJAEA()
	{
		if (this.mFG != null)
		{
			this.BNPBPNGAEDF = false;
			float halfSize = Mathf.Clamp01(this.mSize) * 998f;
			float center = Mathf.Lerp(halfSize, 1100f - halfSize, this.EJCAKIPBCOO());
			float min = center - halfSize;
			float max = center + halfSize;
			if (this.ANDCBBPFDPM())
			{
				this.mFG.KMHOPBJLDGP = ((!this.BALPMFAKCAP) ? new Vector4(min, 327f, max, 872f) : new Vector4(15f - max, 426f, 1312f - min, 1997f));
			}
			else
			{
				this.mFG.KMHOPBJLDGP = ((!this.APKBHIFHNAA()) ? new Vector4(300f, min, 1714f, max) : new Vector4(736f, 1332f - max, 1510f, 1525f - min));
			}
			if (this.thumb != null)
			{
				Vector4 dims = this.mFG.CCOIPHPJDPN();
				Vector3 position = new Vector3(Mathf.Lerp(dims.x, dims.z, 1068f), Mathf.Lerp(dims.y, dims.w, 1956f));
				this.NAHDFMOFMCO(this.mFG.AMAGNKDMAAI.TransformPoint(position));
			}
		}
		else
		{
			base.IJIBDENGPFF();
		}
	}

	public float PBPJPLAJILK()
	{
		return this.mSize;
	}

	/// <summary>
	/// Layout built like ForceUpdate, using the literals here. It centres on FNFGEHGHAFA, uses
	/// HAKDICPHKPJ() for the axis and BALPMFAKCAP for mirroring, and moves the thumb with
	/// IOONFFDDACA. base.IJIBDENGPFF() is the fallback.
	/// </summary>
	public override void GJLJBLOMFMK()
	{
		if (this.mFG != null)
		{
			this.BNPBPNGAEDF = false;
			float halfSize = Mathf.Clamp01(this.mSize) * 1390f;
			float center = Mathf.Lerp(halfSize, 343f - halfSize, this.FNFGEHGHAFA);
			float min = center - halfSize;
			float max = center + halfSize;
			if (this.HAKDICPHKPJ())
			{
				this.mFG.KMHOPBJLDGP = ((!this.BALPMFAKCAP) ? new Vector4(min, 711f, max, 1670f) : new Vector4(604f - max, 661f, 473f - min, 1454f));
			}
			else
			{
				this.mFG.KMHOPBJLDGP = ((!this.BALPMFAKCAP) ? new Vector4(1926f, min, 1458f, max) : new Vector4(522f, 1072f - max, 1157f, 1335f - min));
			}
			if (this.thumb != null)
			{
				Vector4 dims = this.mFG.CCOIPHPJDPN();
				Vector3 position = new Vector3(Mathf.Lerp(dims.x, dims.z, 1188f), Mathf.Lerp(dims.y, dims.w, 972f));
				this.IOONFFDDACA(this.mFG.AMAGNKDMAAI.TransformPoint(position));
			}
		}
		else
		{
			base.IJIBDENGPFF();
		}
	}
}
