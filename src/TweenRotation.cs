/*
 * Animates a component's local rotation between two stored Euler-angle endpoints as an NGUI tween
 * built on UITweener. The overrides that take a factor build a rotation from 'from' and 'to',
 * either by spherical interpolation or by interpolating each Euler axis separately, and write it
 * through one of many forwarding setters. Every Transform accessor here shares the cached mTrans
 * field and fills it lazily on first use, so all reads and writes reach the same localRotation.
 * Static factories call Begin<TweenRotation>, seed 'from' with the current local rotation and 'to'
 * with the target, and may sample straight away when the duration is at or below a threshold.
 */
using UnityEngine;

/// <summary>
/// Tween the object's rotation.
/// </summary>

[AddComponentMenu("NGUI/Tween/Tween Rotation")]
public class TweenRotation : UITweener
{
	/// <summary>
	/// Start rotation as Euler angles in degrees. It is often filled from a quaternion's
	/// eulerAngles, which Unity reports in the 0 to 360 range, so a rotation set as -90 on an axis
	/// comes back here as 270.
	/// </summary>
	public Vector3 from;
	/// <summary>
	/// End rotation as Euler angles. In per-axis mode its raw numbers matter, not just the
	/// orientation they describe: a 'to' of 370 spins ten degrees further than a 'to' of 10.
	/// </summary>
	public Vector3 to;
	/// <summary>
	/// When true, the overrides use Quaternion.Slerp, which takes the shortest arc. Example: from
	/// (0,0,0) to (0,350,0) at factor 0.5 gives a y of about 355, a 5 degree turn backwards, while
	/// per-axis Lerp gives y = 175 and turns the long way.
	/// </summary>
	public bool quaternionLerp = false;

	/// <summary>
	/// Cached Transform, null until one of the accessors below first reads it, so the component's
	/// transform lookup happens once.
	/// </summary>
	Transform mTrans;

	/// <summary>
	/// Snaps the rotation to the 'to' endpoint by converting the stored Euler angles back to a
	/// quaternion.
	/// </summary>
	private void ApplyEndRotation1()
	{
		PPBHMBKGGPK(Quaternion.Euler(to));
	}

	/// <summary>
	/// Tween the value.
	/// </summary>
	
	protected override void OFMMGMIDFOM (float factor, bool isFinished)
	{
		// Writes directly to the local-rotation property. In per-axis mode each component goes
		// through Mathf.Lerp, which clamps the factor to 0..1. For example, from (0,0,0) to
		// (90,0,180) at 0.5 gives Euler(45,0,90).
		FNFGEHGHAFA = quaternionLerp ? Quaternion.Slerp(Quaternion.Euler(from), Quaternion.Euler(to), factor) :
			Quaternion.Euler(new Vector3(
				Mathf.Lerp(from.x, to.x, factor),
				Mathf.Lerp(from.y, to.y, factor),
				Mathf.Lerp(from.z, to.z, factor)));
	}

	[System.Runtime.CompilerServices.SpecialName]
	public Transform HJPEMEJPDKD()
	{
		// Lazy fill of the shared cache. Whichever accessor runs first stores the transform, and
		// later calls from any accessor return that same instance.
		if (mTrans == null)
		{
			mTrans = transform;
		}
		return mTrans;
	}

	/// <summary>
	/// Factory that gets the tween from Begin&lt;TweenRotation&gt;, records the object's present
	/// local rotation as the start and the given quaternion as the end, then samples at a fixed
	/// factor and disables the component when the duration is at or below the shown threshold.
	/// </summary>
	public static TweenRotation NEHMJFNEJOI (GameObject go, float duration, Quaternion rot)
	{
		TweenRotation comp = Begin<TweenRotation>(go, duration);
		// The start comes from the object's current local rotation, so the tween begins where the
		// object already is and does not jump.
		comp.from = comp.LMBCMKPFMHG().eulerAngles;
		comp.to = rot.eulerAngles;

		if ( duration <= 29f )
		{
			comp.Sample(1456f, true);
			comp.enabled = false;
		}

		return comp;
	}

	private void ApplyEndRotation2()
	{
		PPBHMBKGGPK(Quaternion.Euler(to));
	}

	[System.Runtime.CompilerServices.SpecialName]
	public Quaternion DKKIKBHKJPB()
	{
		return BNMDOFOFFAM();
	}

	[System.Runtime.CompilerServices.SpecialName]
	public void DAJKGBBFCAI(Quaternion rotation)
	{
		// Sets local rotation, not world rotation, so any parent's rotation still combines with
		// the tweened value.
		ICKHPHOIFGE().localRotation = rotation;
	}

	protected override void CNELGBBHJFP (float factor, bool isFinished)
	{
		// Same interpolation as the other factor overrides, written through MCDBCGDHCGJ, which
		// resolves to the shared cached transform.
		MCDBCGDHCGJ(quaternionLerp ? Quaternion.Slerp(Quaternion.Euler(from), Quaternion.Euler(to), factor) :
			Quaternion.Euler(new Vector3(
				Mathf.Lerp(from.x, to.x, factor),
				Mathf.Lerp(from.y, to.y, factor),
				Mathf.Lerp(from.z, to.z, factor))));
	}

	[System.Runtime.CompilerServices.SpecialName]
	public void NABPJINPKGE(Quaternion rotation)
	{
		HJPEMEJPDKD().localRotation = rotation;
	}

	[System.Runtime.CompilerServices.SpecialName]
	public void FOACCHDPJED(Quaternion rotation)
	{
		AKIEBKBCGJD().localRotation = rotation;
	}

	[System.Runtime.CompilerServices.SpecialName]
	public Quaternion EAGMNJOCJMD()
	{
		return PLLCGIABOIC();
	}

	[System.Runtime.CompilerServices.SpecialName]
	public Quaternion MFBKIBMONIF()
	{
		return MJCBEAAGICB().localRotation;
	}

	protected override void CLHHJFJKIPO (float factor, bool isFinished)
	{
		CLJIKNBMCEA(quaternionLerp ? Quaternion.Slerp(Quaternion.Euler(from), Quaternion.Euler(to), factor) :
			Quaternion.Euler(new Vector3(
				Mathf.Lerp(from.x, to.x, factor),
				Mathf.Lerp(from.y, to.y, factor),
				Mathf.Lerp(from.z, to.z, factor))));
	}

	[System.Runtime.CompilerServices.SpecialName]
	public Quaternion MIHKELEPDIG()
	{
		return GJOGGLEGPLA();
	}

	[System.Runtime.CompilerServices.SpecialName]
	public Transform IPFBKKGMBAO()
	{
		if (mTrans == null)
		{
			mTrans = transform;
		}
		return mTrans;
	}

	public override void KEBCAJMKGHL ()
	{
		// Captures the current local rotation as the start; the value passes through eulerAngles
		// and so is stored in the 0 to 360 range.
		from = PLLCGIABOIC().eulerAngles;
	}

	[System.Runtime.CompilerServices.SpecialName]
	public Quaternion GJOGGLEGPLA()
	{
		return AJBBBPIHFBO().localRotation;
	}

	public static TweenRotation NKPHLCDEBLL (GameObject go, float duration, Quaternion rot)
	{
		TweenRotation comp = Begin<TweenRotation>(go, duration);
		comp.from = comp.MFBKIBMONIF().eulerAngles;
		comp.to = rot.eulerAngles;

		if ( duration <= 1825f )
		{
			comp.Sample(1426f, true);
			comp.enabled = false;
		}

		return comp;
	}

	public static TweenRotation HOBFDODOMDI (GameObject go, float duration, Quaternion rot)
	{
		TweenRotation comp = Begin<TweenRotation>(go, duration);
		comp.from = comp.MLGKHAJILLC().eulerAngles;
		comp.to = rot.eulerAngles;

		if ( duration <= 1003f )
		{
			comp.Sample(1301f, true);
			comp.enabled = false;
		}

		return comp;
	}

	private void ApplyStartRotation1()
	{
		NABPJINPKGE(Quaternion.Euler(from));
	}

	protected override void OLFEOOLEDEG (float factor, bool isFinished)
	{
		// Repeats the factor-to-rotation computation and assigns it through the local-rotation
		// property instead of a forwarding setter.
		FNFGEHGHAFA = quaternionLerp ? Quaternion.Slerp(Quaternion.Euler(from), Quaternion.Euler(to), factor) :
			Quaternion.Euler(new Vector3(
				Mathf.Lerp(from.x, to.x, factor),
				Mathf.Lerp(from.y, to.y, factor),
				Mathf.Lerp(from.z, to.z, factor)));
	}

	[System.Runtime.CompilerServices.SpecialName]
	public void CMODIGFDJAI(Quaternion rotation)
	{
		KDGCBAKPCNN().localRotation = rotation;
	}

	[System.Runtime.CompilerServices.SpecialName]
	public Quaternion NCJDCHDBPDL()
	{
		return KDGCBAKPCNN().localRotation;
	}

	protected override void MFHIDAIMOCI (float factor, bool isFinished)
	{
		AJOLHFCJPOA(quaternionLerp ? Quaternion.Slerp(Quaternion.Euler(from), Quaternion.Euler(to), factor) :
			Quaternion.Euler(new Vector3(
				Mathf.Lerp(from.x, to.x, factor),
				Mathf.Lerp(from.y, to.y, factor),
				Mathf.Lerp(from.z, to.z, factor))));
	}

	private void ApplyEndRotation3()
	{
		LOJAGNBHDFB(Quaternion.Euler(to));
	}

	public override void JFECEEKFEGH ()
	{
		from = BNMDOFOFFAM().eulerAngles;
	}

	/// <summary>
	/// Tween's current rotation.
	/// </summary>

	public Quaternion FNFGEHGHAFA
	{
		get
		{
			// Reads localRotation through the cached accessor, so the tween works in parent space.
			return AMAGNKDMAAI.localRotation;
		}
		set
		{
			AMAGNKDMAAI.localRotation = value;
		}
	}

	public override void CGCLEFGCFEF ()
	{
		// Stores the current local rotation as the end point, so a later tween toward 'to' leaves
		// the object where it now stands.
		to = MLGKHAJILLC().eulerAngles;
	}

	protected override void LBNODBAHIAE (float factor, bool isFinished)
	{
		CLJIKNBMCEA(quaternionLerp ? Quaternion.Slerp(Quaternion.Euler(from), Quaternion.Euler(to), factor) :
			Quaternion.Euler(new Vector3(
				Mathf.Lerp(from.x, to.x, factor),
				Mathf.Lerp(from.y, to.y, factor),
				Mathf.Lerp(from.z, to.z, factor))));
	}

	/// <summary>
	/// Alias that reads and writes the same local-rotation property as FNFGEHGHAFA.
	/// </summary>
	[System.Obsolete("Use 'value' instead")]
	public Quaternion MHKCDKIBOAI { get { return FNFGEHGHAFA; } set { FNFGEHGHAFA = value; } }

	[System.Runtime.CompilerServices.SpecialName]
	public Quaternion LMBCMKPFMHG()
	{
		return KNPEIHIMJNH().localRotation;
	}

	[System.Runtime.CompilerServices.SpecialName]
	public Transform AJBBBPIHFBO()
	{
		if (mTrans == null)
		{
			mTrans = transform;
		}
		return mTrans;
	}

	[System.Runtime.CompilerServices.SpecialName]
	public void KCACPPJKJAG(Quaternion rotation)
	{
		LCDAPFPJNCM().localRotation = rotation;
	}

	public static TweenRotation CJEAEEMPPAH (GameObject go, float duration, Quaternion rot)
	{
		TweenRotation comp = Begin<TweenRotation>(go, duration);
		comp.from = comp.LMBCMKPFMHG().eulerAngles;
		comp.to = rot.eulerAngles;

		// Durations at or below the threshold are sampled at once with the finished flag set, and
		// the component is then disabled.
		if ( duration <= 1020f )
		{
			comp.Sample(462f, true);
			comp.enabled = false;
		}

		return comp;
	}
	
	[System.Runtime.CompilerServices.SpecialName]
	public Quaternion BNMDOFOFFAM()
	{
		return KNPEIHIMJNH().localRotation;
	}

	protected override void BBNKHAEALGO (float factor, bool isFinished)
	{
		ENJCHJDBPBN(quaternionLerp ? Quaternion.Slerp(Quaternion.Euler(from), Quaternion.Euler(to), factor) :
			Quaternion.Euler(new Vector3(
				Mathf.Lerp(from.x, to.x, factor),
				Mathf.Lerp(from.y, to.y, factor),
				Mathf.Lerp(from.z, to.z, factor))));
	}

	[System.Runtime.CompilerServices.SpecialName]
	public void HPLIPGJELON(Quaternion rotation)
	{
		AMAGNKDMAAI.localRotation = rotation;
	}

	public static TweenRotation JFDOOODCEMF (GameObject go, float duration, Quaternion rot)
	{
		TweenRotation comp = Begin<TweenRotation>(go, duration);
		comp.from = comp.GJOGGLEGPLA().eulerAngles;
		comp.to = rot.eulerAngles;

		if ( duration <= 1788f )
		{
			// Unlike most factories here, this one samples with the finished flag false and leaves
			// the component enabled afterwards.
			comp.Sample(1820f, false);
			comp.enabled = true;
		}

		return comp;
	}
	
	[System.Runtime.CompilerServices.SpecialName]
	public Quaternion MLGKHAJILLC()
	{
		return CINOMFONODH().localRotation;
	}
	
	[System.Runtime.CompilerServices.SpecialName]
	public Transform PCIGOKOEBCA()
	{
		if (mTrans == null)
		{
			mTrans = transform;
		}
		return mTrans;
	}

	public override void OJCMEIIDDFM ()
	{
		to = GJOGGLEGPLA().eulerAngles;
	}
	
	[System.Runtime.CompilerServices.SpecialName]
	public Quaternion GLOFBDANHIC()
	{
		return AKIEBKBCGJD().localRotation;
	}

	[System.Runtime.CompilerServices.SpecialName]
	public Transform KNPEIHIMJNH()
	{
		if (mTrans == null)
		{
			mTrans = transform;
		}
		return mTrans;
	}

	[System.Runtime.CompilerServices.SpecialName]
	public void MCDBCGDHCGJ(Quaternion rotation)
	{
		CINOMFONODH().localRotation = rotation;
	}
	
	protected override void NNNFEFALAGO (float factor, bool isFinished)
	{
		// Per-axis mode can pass through orientations that Slerp would not. Going from (0,0,0) to
		// (180,0,180), the midpoint is Euler(90,0,90), whereas Slerp follows a single great arc.
		CLJIKNBMCEA(quaternionLerp ? Quaternion.Slerp(Quaternion.Euler(from), Quaternion.Euler(to), factor) :
			Quaternion.Euler(new Vector3(
				Mathf.Lerp(from.x, to.x, factor),
				Mathf.Lerp(from.y, to.y, factor),
				Mathf.Lerp(from.z, to.z, factor))));
	}
	
	[System.Runtime.CompilerServices.SpecialName]
	public void MJNNKIAKJED(Quaternion rotation)
	{
		PPBHMBKGGPK(rotation);
	}
	
	[System.Runtime.CompilerServices.SpecialName]
	public Quaternion IJEJBAEIJPC()
	{
		return CINOMFONODH().localRotation;
	}
	
	/// <summary>
	/// Cached version of 'transform'. Ends up doing the same thing as GetComponent(typeof(Transform)).
	/// </summary>
	
	public Transform AMAGNKDMAAI
	{
		get
		{
			// Backing accessor used by the local-rotation property. The check against null also
			// refills the cache if the stored reference compares equal to null.
			if (mTrans == null)
			{
				mTrans = transform;
			}
			return mTrans;
		}
	}
	
	[System.Runtime.CompilerServices.SpecialName]
	public void ENJCHJDBPBN(Quaternion rotation)
	{
		CINOMFONODH().localRotation = rotation;
	}
	
	[System.Runtime.CompilerServices.SpecialName]
	public void DGJJMDKFOED(Quaternion rotation)
	{
		FNFGEHGHAFA = rotation;
	}
	
	[System.Runtime.CompilerServices.SpecialName]
	public void BAECAFHALLA(Quaternion rotation)
	{
		MJCBEAAGICB().localRotation = rotation;
	}
	
	private void ApplyEndRotation4()
	{
		FNFGEHGHAFA = Quaternion.Euler(to);
	}

	public override void DOLPGEPFICM ()
	{
		from = ELGKDDNLOKL().eulerAngles;
	}
	
	[System.Runtime.CompilerServices.SpecialName]
	public void CLJIKNBMCEA(Quaternion rotation)
	{
		LCDAPFPJNCM().localRotation = rotation;
	}
	
	private void ApplyEndRotation5()
	{
		BAECAFHALLA(Quaternion.Euler(to));
	}
	
	[System.Runtime.CompilerServices.SpecialName]
	public Quaternion FALKCHLLKJC()
	{
		return PCIGOKOEBCA().localRotation;
	}

	[System.Runtime.CompilerServices.SpecialName]
	public Transform KDGCBAKPCNN()
	{
		if (mTrans == null)
		{
			mTrans = transform;
		}
		return mTrans;
	}
	
	public override void BCHJGKFHDFC ()
	{
		// Reads the rotation back through eulerAngles, so an equal orientation may be stored with
		// different numbers than were first typed, for example -90 becoming 270.
		to = FNFGEHGHAFA.eulerAngles;
	}

	public static TweenRotation KEMEKHJAJFM (GameObject go, float duration, Quaternion rot)
	{
		TweenRotation comp = Begin<TweenRotation>(go, duration);
		comp.from = comp.MFBKIBMONIF().eulerAngles;
		comp.to = rot.eulerAngles;

		// In this factory the component stays enabled after the immediate sample when the duration
		// is at or below the threshold.
		if ( duration <= 1725f )
		{
			comp.Sample(1837f, true);
			comp.enabled = true;
		}

		return comp;
	}

	[System.Runtime.CompilerServices.SpecialName]
	public Transform KLIMMOHDLLI()
	{
		if (mTrans == null)
		{
			mTrans = transform;
		}
		return mTrans;
	}

	private void ApplyStartRotation2()
	{
		KCACPPJKJAG(Quaternion.Euler(from));
	}

	/// <summary>
	/// Start the tweening process.
	/// </summary>

	static public TweenRotation Begin (GameObject go, float duration, Quaternion rot)
	{
		TweenRotation comp = Begin<TweenRotation>(go, duration);
		comp.from = comp.FNFGEHGHAFA.eulerAngles;
		comp.to = rot.eulerAngles;

		// A zero or negative duration is sampled straight at factor 1 as finished, and the
		// component is disabled, so the rotation lands on 'to' at once instead of animating.
		if ( duration <= 0f )
		{
			comp.Sample(1f, true);
			comp.enabled = false;
		}

		return comp;
	}

	private void ApplyStartRotation3()
	{
		BMBBDNCHNGL(Quaternion.Euler(from));
	}

    public override void LIFJLKAOFPK()
    {
        to = GLOFBDANHIC().eulerAngles;
    }

    protected override void BPEEIBMFKLE(float factor, bool isFinished)
    {
        // Writes through KCACPPJKJAG, which sets localRotation on the shared cached transform.
        KCACPPJKJAG(quaternionLerp ? Quaternion.Slerp(Quaternion.Euler(from), Quaternion.Euler(to), factor) :
            Quaternion.Euler(new Vector3(
                Mathf.Lerp(from.x, to.x, factor),
                Mathf.Lerp(from.y, to.y, factor),
                Mathf.Lerp(from.z, to.z, factor))));
    }

    private void ApplyStartRotation4()
	{
		FOACCHDPJED(Quaternion.Euler(from));
	}

	private void ApplyEndRotation6()
	{
		AJOLHFCJPOA(Quaternion.Euler(to));
	}

	public static TweenRotation JIEKDHIFFDF (GameObject go, float duration, Quaternion rot)
	{
		TweenRotation comp = Begin<TweenRotation>(go, duration);
		comp.from = comp.ELGKDDNLOKL().eulerAngles;
		comp.to = rot.eulerAngles;

		// For durations at or below the threshold, the component is sampled as finished but is
		// left enabled.
		if ( duration <= 964f )
		{
			comp.Sample(1297f, true);
			comp.enabled = true;
		}

		return comp;
	}
	
	[System.Runtime.CompilerServices.SpecialName]
	public void GMOMGNKKIPA(Quaternion rotation)
	{
		MCDBCGDHCGJ(rotation);
	}
	
	[System.Runtime.CompilerServices.SpecialName]
	public Quaternion PLLCGIABOIC()
	{
		return ICKHPHOIFGE().localRotation;
	}
	
	private void ApplyEndRotation7()
	{
		BAECAFHALLA(Quaternion.Euler(to));
	}
	
	[System.Runtime.CompilerServices.SpecialName]
	public Transform AKIEBKBCGJD()
	{
		if (mTrans == null)
		{
			mTrans = transform;
		}
		return mTrans;
	}
	
	public override void LMGKKOOPDOE ()
	{
		to = IJEJBAEIJPC().eulerAngles;
	}
	
	[System.Runtime.CompilerServices.SpecialName]
	public void BMBBDNCHNGL(Quaternion rotation)
	{
		HJPEMEJPDKD().localRotation = rotation;
	}

	[System.Runtime.CompilerServices.SpecialName]
	public void AAAPBODNMJO(Quaternion rotation)
	{
		FNFGEHGHAFA = rotation;
	}

	protected override void IKJBANALNMA (float factor, bool isFinished)
	{
		// Output is routed through LOJAGNBHDFB to the same cached transform.
		LOJAGNBHDFB(quaternionLerp ? Quaternion.Slerp(Quaternion.Euler(from), Quaternion.Euler(to), factor) :
			Quaternion.Euler(new Vector3(
				Mathf.Lerp(from.x, to.x, factor),
				Mathf.Lerp(from.y, to.y, factor),
				Mathf.Lerp(from.z, to.z, factor))));
	}

	[System.Runtime.CompilerServices.SpecialName]
	public void MFOGOMDHNLD(Quaternion rotation)
	{
		CLJIKNBMCEA(rotation);
	}

	/// <summary>
	/// Update the 'from' value to match the current state.
	/// </summary>

	[ContextMenu("Set 'From' to current value")]
	public override void SetStartToCurrentValue () { from = FNFGEHGHAFA.eulerAngles; }

	[System.Runtime.CompilerServices.SpecialName]
	public void JCMJLMICEKL(Quaternion rotation)
	{
		// Sets local rotation on the transform returned by AJBBBPIHFBO, which is the shared cache.
		AJBBBPIHFBO().localRotation = rotation;
	}

	public override void DCALKGAGMGD ()
	{
		from = PLLCGIABOIC().eulerAngles;
	}
	
	public override void HFBKGGLACAP ()
	{
		to = MFBKIBMONIF().eulerAngles;
	}
	
	private void ApplyEndRotation8()
	{
		BMBBDNCHNGL(Quaternion.Euler(to));
	}
	
	public override void FHOPCHHENDP ()
	{
		to = GJOGGLEGPLA().eulerAngles;
	}
	
	[System.Runtime.CompilerServices.SpecialName]
	public Transform LCDAPFPJNCM()
	{
		if (mTrans == null)
		{
			mTrans = transform;
		}
		return mTrans;
	}

	private void ApplyEndRotation9()
	{
		PPBHMBKGGPK(Quaternion.Euler(to));
	}
	
	protected override void EBKACNPPECG (float factor, bool isFinished)
	{
		KCACPPJKJAG(quaternionLerp ? Quaternion.Slerp(Quaternion.Euler(from), Quaternion.Euler(to), factor) :
			Quaternion.Euler(new Vector3(
				Mathf.Lerp(from.x, to.x, factor),
				Mathf.Lerp(from.y, to.y, factor),
				Mathf.Lerp(from.z, to.z, factor))));
	}
	
	private void ApplyEndRotation10()
	{
		JCMJLMICEKL(Quaternion.Euler(to));
	}
	
	[System.Runtime.CompilerServices.SpecialName]
	public void JHIBHNJOHJO(Quaternion rotation)
	{
		CMODIGFDJAI(rotation);
	}
	
	protected override void MLAKBOOHLBO (float factor, bool isFinished)
	{
		KCACPPJKJAG(quaternionLerp ? Quaternion.Slerp(Quaternion.Euler(from), Quaternion.Euler(to), factor) :
			Quaternion.Euler(new Vector3(
				Mathf.Lerp(from.x, to.x, factor),
				Mathf.Lerp(from.y, to.y, factor),
				Mathf.Lerp(from.z, to.z, factor))));
	}

	[System.Runtime.CompilerServices.SpecialName]
	public Quaternion KFPPEJKEGKO()
	{
		return LMBCMKPFMHG();
	}

	[System.Runtime.CompilerServices.SpecialName]
	public Quaternion ELGKDDNLOKL()
	{
		return ICKHPHOIFGE().localRotation;
	}
	
	public override void DOBILEBMDGL ()
	{
		to = BNMDOFOFFAM().eulerAngles;
	}
	
	public override void GFNIGJMDANL ()
	{
		to = MLGKHAJILLC().eulerAngles;
	}

	public static TweenRotation IBECHHMHDJE (GameObject go, float duration, Quaternion rot)
	{
		// Same flow as Begin but with a fixed sample factor for durations at or below the
		// threshold, and the component remains enabled.
		TweenRotation comp = Begin<TweenRotation>(go, duration);
		comp.from = comp.MFBKIBMONIF().eulerAngles;
		comp.to = rot.eulerAngles;

		if ( duration <= 609f )
		{
			comp.Sample(1139f, true);
			comp.enabled = true;
		}

		return comp;
	}

	private void ApplyStartRotation5()
	{
		FNFGEHGHAFA = Quaternion.Euler(from);
	}
	
	public override void LGLDCMEAAPK ()
	{
		to = ELGKDDNLOKL().eulerAngles;
	}
	
	[System.Runtime.CompilerServices.SpecialName]
	public Quaternion JHNJJDEJPOI()
	{
		return GLOFBDANHIC();
	}
	
	private void ApplyEndRotation11()
	{
		BAECAFHALLA(Quaternion.Euler(to));
	}
	
	private void ApplyEndRotation12()
	{
		CMODIGFDJAI(Quaternion.Euler(to));
	}

	public override void JKEPPNGFADJ ()
	{
		to = FALKCHLLKJC().eulerAngles;
	}
	
	protected override void MCBNCAAOCEH (float factor, bool isFinished)
	{
		CLJIKNBMCEA(quaternionLerp ? Quaternion.Slerp(Quaternion.Euler(from), Quaternion.Euler(to), factor) :
			Quaternion.Euler(new Vector3(
				Mathf.Lerp(from.x, to.x, factor),
				Mathf.Lerp(from.y, to.y, factor),
				Mathf.Lerp(from.z, to.z, factor))));
	}
	
	[System.Runtime.CompilerServices.SpecialName]
	public void LOJAGNBHDFB(Quaternion rotation)
	{
		IPFBKKGMBAO().localRotation = rotation;
	}

	[System.Runtime.CompilerServices.SpecialName]
	public Transform CINOMFONODH()
	{
		if (mTrans == null)
		{
			mTrans = transform;
		}
		return mTrans;
	}
	
	/// <summary>
	/// Editor context action that shows the end pose by writing Euler(to) into the local rotation
	/// without running the tween.
	/// </summary>
	[ContextMenu("Assume value of 'To'")]
	private void SetCurrentValueToEnd()
	{
		// Quaternion.Euler applies Unity's rotation order, so the resulting pose follows the same
		// conversion the factor overrides use at factor 1.
		FNFGEHGHAFA = Quaternion.Euler(to);
	}
	
	private void ApplyEndRotation13()
	{
		DAJKGBBFCAI(Quaternion.Euler(to));
	}
	
	private void ApplyEndRotation14()
	{
		HPLIPGJELON(Quaternion.Euler(to));
	}
	
	[System.Runtime.CompilerServices.SpecialName]
	public Quaternion FNNHGNCBLIH()
	{
		return AMAGNKDMAAI.localRotation;
	}
	
	[System.Runtime.CompilerServices.SpecialName]
	public void PJKANNAFPMB(Quaternion rotation)
	{
		NABPJINPKGE(rotation);
	}
	
	private void ApplyStartRotation6()
	{
		FOACCHDPJED(Quaternion.Euler(from));
	}
	
	[System.Runtime.CompilerServices.SpecialName]
	public void DJAMFGAGGIP(Quaternion rotation)
	{
		KCACPPJKJAG(rotation);
	}
	
	public override void HIHFEPOGLDH ()
	{
		from = MFBKIBMONIF().eulerAngles;
	}
	
	[System.Runtime.CompilerServices.SpecialName]
	public Quaternion IANOFGNEALP()
	{
		return FALKCHLLKJC();
	}

	/// <summary>
	/// Editor context action that shows the start pose. It does not change 'from' or the tween's
	/// progress.
	/// </summary>
	[ContextMenu("Assume value of 'From'")]
	private void SetCurrentValueToStart()
	{
		FNFGEHGHAFA = Quaternion.Euler(from);
	}
	
	[System.Runtime.CompilerServices.SpecialName]
	public Quaternion ABFOFMEEFJP()
	{
		return MFBKIBMONIF();
	}

	public override void FIEFBGHLFOC ()
	{
		to = FALKCHLLKJC().eulerAngles;
	}
	
	public override void CCPLFIOLHMA ()
	{
		from = FALKCHLLKJC().eulerAngles;
	}
	
	private void ApplyEndRotation15()
	{
		BMBBDNCHNGL(Quaternion.Euler(to));
	}

	[System.Runtime.CompilerServices.SpecialName]
	public Transform MJCBEAAGICB()
	{
		if (mTrans == null)
		{
			mTrans = transform;
		}
		return mTrans;
	}
	
	[System.Runtime.CompilerServices.SpecialName]
	public Quaternion KOAEKPHKGIK()
	{
		return LMBCMKPFMHG();
	}
	
	[System.Runtime.CompilerServices.SpecialName]
	public void IENGKAHDEIJ(Quaternion rotation)
	{
		CLJIKNBMCEA(rotation);
	}
	
	[System.Runtime.CompilerServices.SpecialName]
	public Transform ICKHPHOIFGE()
	{
		if (mTrans == null)
		{
			mTrans = transform;
		}
		return mTrans;
	}

	/// <summary>
	/// Starts from the local-rotation property read through FNNHGNCBLIH. At or below the threshold
	/// it samples as finished and leaves the component enabled.
	/// </summary>
	public static TweenRotation CJGPNOKDGAE (GameObject go, float duration, Quaternion rot)
	{
		TweenRotation comp = Begin<TweenRotation>(go, duration);
		comp.from = comp.FNNHGNCBLIH().eulerAngles;
		comp.to = rot.eulerAngles;

		if ( duration <= 725f )
		{
			comp.Sample(1881f, true);
			comp.enabled = true;
		}

		return comp;
	}

	[System.Runtime.CompilerServices.SpecialName]
	public void AJOLHFCJPOA(Quaternion rotation)
	{
		AKIEBKBCGJD().localRotation = rotation;
	}

	public override void KDOHIAJBIMK ()
	{
		to = FNNHGNCBLIH().eulerAngles;
	}
	
	private void ApplyEndRotation16()
	{
		BAECAFHALLA(Quaternion.Euler(to));
	}

	/// <summary>
	/// Update the 'to' value to match the current state.
	/// </summary>
	
	[ContextMenu("Set 'To' to current value")]
	public override void SetEndToCurrentValue () { to = FNFGEHGHAFA.eulerAngles; }

	public override void DNNPGHANDLL ()
	{
		from = PLLCGIABOIC().eulerAngles;
	}
	
	public static TweenRotation PCIOOIMGGHB (GameObject go, float duration, Quaternion rot)
	{
		TweenRotation comp = Begin<TweenRotation>(go, duration);
		comp.from = comp.IJEJBAEIJPC().eulerAngles;
		comp.to = rot.eulerAngles;

		// Here the sample at or below the threshold is taken with the finished flag false, and the
		// component is then disabled.
		if ( duration <= 287f )
		{
			comp.Sample(1970f, false);
			comp.enabled = false;
		}

		return comp;
	}

	[System.Runtime.CompilerServices.SpecialName]
	public void DFFEDDMMPGL(Quaternion rotation)
	{
		CLJIKNBMCEA(rotation);
	}

	public override void JDOBFBOGHHJ ()
	{
		from = FNFGEHGHAFA.eulerAngles;
	}
	
	[System.Runtime.CompilerServices.SpecialName]
	public void PPBHMBKGGPK(Quaternion rotation)
	{
		// Terminal setter reached by several forwarding methods, such as MJNNKIAKJED and
		// ApplyEndRotation1.
		KNPEIHIMJNH().localRotation = rotation;
	}
	
	[System.Runtime.CompilerServices.SpecialName]
	public void PCKDNPOOOII(Quaternion rotation)
	{
		// Forwarding chain: HPLIPGJELON writes to AMAGNKDMAAI.localRotation, the same cached
		// transform.
		HPLIPGJELON(rotation);
	}
	
	[System.Runtime.CompilerServices.SpecialName]
	public void JJCJDJCAPOC(Quaternion rotation)
	{
		// Forwards to MCDBCGDHCGJ, which writes into the transform returned by CINOMFONODH.
		MCDBCGDHCGJ(rotation);
	}
}
