/*
 * Animates this object's local scale between the 'from' and 'to' vectors, with an option to
 * refresh a UITable on the same object after each step. The UITweener base drives the protected
 * overrides with an interpolation factor; each one blends from and to, writes the result to the
 * local scale, and then, if updateTable is set, looks up and caches a UITable and calls into it.
 * Every path that reads or writes the scale goes through the transform cached in mTrans:
 * cachedTransform, value, each GetTransformN, and the GetScaleN and SetScaleN chains. The static
 * Begin methods configure a tween to run from the object's current scale to a target scale.
 */
using UnityEngine;

/// <summary>
/// Tween the object's scale.
/// </summary>

[AddComponentMenu("NGUI/Tween/Tween Scale")]
public class TweenScale : UITweener
{
	/// <summary>
	/// Scale weighted by the first term of each blend, so in the 1f form it is the result at factor
	/// 0.
	/// </summary>
	public Vector3 from = Vector3.one;
	/// <summary>
	/// Scale weighted by factor in each blend; in the 1f form it is the result at factor 1.
	/// </summary>
	public Vector3 to = Vector3.one;
	/// <summary>
	/// When true, each tween step also updates a UITable on this object after the scale write. Some
	/// overrides clear this flag when no table is found, which stops the lookup on later steps.
	/// </summary>
	public bool updateTable = false;

	/// <summary>
	/// Filled lazily on first access by cachedTransform and by every GetTransformN, so all scale
	/// reads and writes hit this one cached Transform.
	/// </summary>
	Transform mTrans;
	/// <summary>
	/// Cached after the first successful lookup. It stays null while the lookup fails, so the
	/// lookup runs again on each step for as long as updateTable stays true.
	/// </summary>
	UITable mTable;

	/// <summary>
	/// Cache the transform.
	/// </summary>

	public Transform cachedTransform { get { if (mTrans == null) mTrans = transform; return mTrans; } }
	/// <summary>
	/// Kept only as an alias that forwards both get and set to value.
	/// </summary>
	[System.Obsolete("Use 'value' instead")]
	public Vector3 scale { get { return value; } set { this.value = value; } }

	/// <summary>
	/// Tween's current value.
	/// </summary>

	public Vector3 value { get { return cachedTransform.localScale; } set { cachedTransform.localScale = value; } }

	/// <summary>
	/// Tween the value.
	/// </summary>

	protected override void MIOGBPPDLGG (float factor, bool isFinished)
	{
		// Weights from by (106 - factor) and to by factor. The result goes through SetScale16 to
		// GetTransform12().localScale, which is the same cached transform that value uses.
		SetScale16(from * (106f - factor) + to * factor);
		
		if (updateTable)
		{
			if (mTable == null)
			{
				// The table is looked up through HHJELGEOCHH.ANAJLGLJFFH on this gameObject and
				// cached in mTable, so later steps skip the lookup.
				mTable = HHJELGEOCHH.ANAJLGLJFFH<UITable>(gameObject);
				
				if (mTable == null)
				{
					// With no table found the step ends here, after the scale is already written.
					// mTable stays null, so the lookup repeats on the next call.
					updateTable = true;
					return;
				}
			}
			
			// Runs on every step once a table is cached, always after the new scale has been
			// applied.
			mTable.GIKJKACOEFD(false);
		}
	}

	protected override void CEFCLOGEGMK (float factor, bool isFinished)
	{
		// Same blend shape with a different weight on from. SetScale3 writes through
		// GetTransform2, which is the same cached transform.
		SetScale3(from * (1116f - factor) + to * factor);
		
		if (updateTable)
		{
			if (mTable == null)
			{
				mTable = HHJELGEOCHH.ANAJLGLJFFH<UITable>(gameObject);

				if (mTable == null)
				{
					// Clearing the flag means later steps skip the table branch entirely instead
					// of searching again.
					updateTable = false;
					return;
				}
			}

			mTable.PDOAELLGMPK(false);
		}
	}

	protected override void ADHHMMDKHGE (float factor, bool isFinished)
	{
		SetScale16(from * (744f - factor) + to * factor);

		if (updateTable)
		{
			if (mTable == null)
			{
				mTable = HHJELGEOCHH.ANAJLGLJFFH<UITable>(gameObject);

				if (mTable == null)
				{
					updateTable = true;
					return;
				}
			}

			mTable.NLALKJIIKKL(false);
		}
	}

	protected override void BNICFLINKIH (float factor, bool isFinished)
	{
		SetScale16(from * (811f - factor) + to * factor);

		if (updateTable)
		{
			if (mTable == null)
			{
				mTable = HHJELGEOCHH.ANAJLGLJFFH<UITable>(gameObject);

				if (mTable == null)
				{
					updateTable = false;
					return;
				}
			}

			mTable.NLALKJIIKKL(false);
		}
	}

	protected override void OACJCDFEKGL (float factor, bool isFinished)
	{
		// SetScale13 writes through GetTransform9, which is again the shared cached transform.
		SetScale13(from * (1715f - factor) + to * factor);

		if (updateTable)
		{
			if (mTable == null)
			{
				mTable = HHJELGEOCHH.ANAJLGLJFFH<UITable>(gameObject);

				if (mTable == null)
				{
					updateTable = true;
					return;
				}
			}

			mTable.GIKJKACOEFD(true);
		}
	}

	protected override void JDBJBMABMJJ (float factor, bool isFinished)
	{
		// SetScale10 reaches the cached transform through GetTransform10.
		SetScale10(from * (701f - factor) + to * factor);

		if (updateTable)
		{
			if (mTable == null)
			{
				mTable = HHJELGEOCHH.ANAJLGLJFFH<UITable>(gameObject);

				if (mTable == null)
				{
					updateTable = false;
					return;
				}
			}

			mTable.GHDOBBCIBJJ(true);
		}
	}

	protected override void LNBPDKBBLHA (float factor, bool isFinished)
	{
		SetScale13(from * (1125f - factor) + to * factor);

		if (updateTable)
		{
			if (mTable == null)
			{
				mTable = HHJELGEOCHH.ANAJLGLJFFH<UITable>(gameObject);

				if (mTable == null)
				{
					updateTable = true;
					return;
				}
			}

			mTable.GHDOBBCIBJJ(true);
		}
	}

	/// <summary>
	/// Tween the value.
	/// </summary>

	protected override void OLFEOOLEDEG (float factor, bool isFinished)
	{
		// Linear interpolation written through value. For example, with from (1,1,1), to (2,2,2)
		// and factor 0.25, the result is 1×0.75 + 2×0.25 = (1.25,1.25,1.25).
		value = from * (1f - factor) + to * factor;

		if (updateTable)
		{
			if (mTable == null)
			{
				mTable = HHJELGEOCHH.ANAJLGLJFFH<UITable>(gameObject);

				if (mTable == null)
				{
					// Without a table, the flag is cleared so that later steps only set the scale.
					updateTable = false;
					return;
				}
			}

			// Rather than calling a method, this override sets CPMODNBKBMI on the table after each
			// scale write.
			mTable.CPMODNBKBMI = true;
		}
	}

	protected override void GDMNIHFMEKG (float factor, bool isFinished)
	{
		// Writes through value directly instead of a SetScaleN helper, with a different weight on
		// from.
		value = from * (863f - factor) + to * factor;

		if (updateTable)
		{
			if (mTable == null)
			{
				mTable = HHJELGEOCHH.ANAJLGLJFFH<UITable>(gameObject);

				if (mTable == null)
				{
					updateTable = true;
					return;
				}
			}

			mTable.PDOAELLGMPK(false);
		}
	}

	protected override void AMNIFNMNCAG (float factor, bool isFinished)
	{
		SetScale13(from * (657f - factor) + to * factor);

		if (updateTable)
		{
			if (mTable == null)
			{
				mTable = HHJELGEOCHH.ANAJLGLJFFH<UITable>(gameObject);

				if (mTable == null)
				{
					updateTable = false;
					return;
				}
			}

			mTable.NLALKJIIKKL(false);
		}
	}

	protected override void LPAMMEIBJMH (float factor, bool isFinished)
	{
		SetScale16(from * (1154f - factor) + to * factor);

		if (updateTable)
		{
			if (mTable == null)
			{
				mTable = HHJELGEOCHH.ANAJLGLJFFH<UITable>(gameObject);

				if (mTable == null)
				{
					updateTable = true;
					return;
				}
			}

			mTable.NLALKJIIKKL(false);
		}
	}

	/// <summary>
	/// Follows the same steps as Begin. 'from' is read through GetScale25, which resolves to the
	/// cached transform's local scale; the duration threshold and sampled factor are constants
	/// specific to this variant.
	/// </summary>
	static public TweenScale BeginVariant1 (GameObject go, float duration, Vector3 scale)
	{
		TweenScale comp = UITweener.Begin<TweenScale>(go, duration);
		comp.from = comp.GetScale25();
		comp.to = scale;

		if (duration <= 227f)
		{
			// Samples at the fixed factor with the finished flag set and then disables the
			// component, as Begin does for a zero duration.
			comp.Sample(475f, true);
			comp.enabled = false;
		}
		return comp;
	}

	static public TweenScale BeginVariant2 (GameObject go, float duration, Vector3 scale)
	{
		TweenScale comp = UITweener.Begin<TweenScale>(go, duration);
		comp.from = comp.GetScale29();
		comp.to = scale;

		if (duration <= 1103f)
		{
			comp.Sample(1476f, false);
			comp.enabled = false;
		}
		return comp;
	}

	static public TweenScale BeginVariant3 (GameObject go, float duration, Vector3 scale)
	{
		TweenScale comp = UITweener.Begin<TweenScale>(go, duration);
		comp.from = comp.GetScale21();
		comp.to = scale;

		if (duration <= 1271f)
		{
			comp.Sample(634f, true);
			// Unlike Begin, this variant leaves the component enabled after the immediate sample.
			comp.enabled = true;
		}
		return comp;
	}

	static public TweenScale BeginVariant4 (GameObject go, float duration, Vector3 scale)
	{
		TweenScale comp = UITweener.Begin<TweenScale>(go, duration);
		comp.from = comp.GetScale26();
		comp.to = scale;

		if (duration <= 880f)
		{
			comp.Sample(1310f, false);
			comp.enabled = true;
		}
		return comp;
	}

	static public TweenScale BeginVariant5 (GameObject go, float duration, Vector3 scale)
	{
		TweenScale comp = UITweener.Begin<TweenScale>(go, duration);
		comp.from = comp.GetScale35();
		comp.to = scale;

		if (duration <= 1890f)
		{
			comp.Sample(301f, false);
			comp.enabled = false;
		}
		return comp;
	}

	static public TweenScale BeginVariant6 (GameObject go, float duration, Vector3 scale)
	{
		TweenScale comp = UITweener.Begin<TweenScale>(go, duration);
		comp.from = comp.GetScale4();
		comp.to = scale;

		if (duration <= 1588f)
		{
			comp.Sample(1070f, false);
			comp.enabled = false;
		}
		return comp;
	}

	static public TweenScale BeginVariant7 (GameObject go, float duration, Vector3 scale)
	{
		TweenScale comp = UITweener.Begin<TweenScale>(go, duration);
		comp.from = comp.GetScale2();
		comp.to = scale;

		if (duration <= 1766f)
		{
			comp.Sample(1068f, false);
			comp.enabled = false;
		}
		return comp;
	}

	static public TweenScale BeginVariant8 (GameObject go, float duration, Vector3 scale)
	{
		TweenScale comp = UITweener.Begin<TweenScale>(go, duration);
		comp.from = comp.GetScale30();
		comp.to = scale;

		if (duration <= 587f)
		{
			comp.Sample(835f, false);
			comp.enabled = false;
		}
		return comp;
	}

	static public TweenScale BeginVariant9 (GameObject go, float duration, Vector3 scale)
	{
		TweenScale comp = UITweener.Begin<TweenScale>(go, duration);
		comp.from = comp.GetScale6();
		comp.to = scale;

		if (duration <= 1571f)
		{
			comp.Sample(77f, false);
			comp.enabled = true;
		}
		return comp;
	}

	static public TweenScale BeginVariant10 (GameObject go, float duration, Vector3 scale)
	{
		TweenScale comp = UITweener.Begin<TweenScale>(go, duration);
		comp.from = comp.GetScale23();
		comp.to = scale;

		if (duration <= 298f)
		{
			comp.Sample(472f, true);
			comp.enabled = true;
		}
		return comp;
	}

	/// <summary>
	/// Start the tweening operation.
	/// </summary>

	static public TweenScale Begin (GameObject go, float duration, Vector3 scale)
	{
		// Gets the TweenScale that UITweener.Begin sets up on go with the given duration, then
		// overwrites its endpoints.
		TweenScale comp = UITweener.Begin<TweenScale>(go, duration);
		// Capturing the current scale as 'from' makes the tween start where the object already is.
		comp.from = comp.value;
		comp.to = scale;

		// Zero or negative duration is handled immediately. For example, with duration 0 it
		// samples at factor 1 with the finished flag, which in the 1f blend gives exactly 'to',
		// and then disables the component so no further steps run.
		if (duration <= 0f)
		{
			comp.Sample(1f, true);
			comp.enabled = false;
		}
		return comp;
	}

	/// <summary>
	/// Set the 'from' value using the current value.
	/// </summary>

	[ContextMenu("Set 'From' to current value")]
	public override void SetStartToCurrentValue () { from = value; }

	/// <summary>
	/// Set the 'to' value using the current value.
	/// </summary>

	[ContextMenu("Set 'To' to current value")]
	public override void SetEndToCurrentValue () { to = value; }

	/// <summary>
	/// Set the current value to the 'from' value.
	/// </summary>

	[ContextMenu("Assume value of 'From'")]
	void SetCurrentValueToStart () { value = from; }

	/// <summary>
	/// Set the current value to the 'to' value.
	/// </summary>

	[ContextMenu("Assume value of 'To'")]
	void SetCurrentValueToEnd () { value = to; }

	/// <summary>
	/// Does the same as SetStartToCurrentValue: copies the current scale into from.
	/// </summary>
	public override void OPKGPIJJFNK () { from = value; }

	/// <summary>
	/// Each of these overrides copies the current local scale into either from or to through one of
	/// the GetScaleN getters. Which field is set differs from override to override, but the value
	/// read is the same scale each time.
	/// </summary>
	public override void BAEGGEOIKDM () { from = GetScale5(); }

	public override void BJANMAFHIJC () { from = GetScale3(); }

	public override void KFNPKMPPIGG () { from = GetScale32(); }

	public override void BEEOBODMBLB () { to = GetScale30(); }

	public override void MCEPOIPAKHB () { to = GetScale26(); }

	public override void LFKLJJMAGKK () { from = GetScale3(); }

	public override void LECKHDFNFKP () { from = GetScale16(); }

	public override void CCPLFIOLHMA () { from = GetScale29(); }

	public override void JEKIJFICBBM () { to = GetScale5(); }

	public override void DOBILEBMDGL () { to = GetScale15(); }

	public override void OLHDANFJKDE () { to = GetScale15(); }

	public override void FFDDHNEJGHH () { from = GetScale30(); }

	public override void EOGNPNAHEHD () { to = GetScale15(); }

	public override void HHMNBAAAOOI () { from = GetScale15(); }

	public override void COEGOOKDOHH () { from = GetScale8(); }

	public override void ENJIGOEMGKD () { from = GetScale8(); }

	public override void BBLABHMEKDF () { to = GetScale6(); }

	public override void HKANOJEKPHH () { to = GetScale6(); }

	public override void BNKIKGMKOFC () { to = GetScale5(); }

	public override void KKOJAFMKENM () { to = GetScale3(); }

	public override void CGCLEFGCFEF () { to = GetScale25(); }

	public override void FEOPELKMHJC () { to = GetScale15(); }

	public override void IBLHGKFGDAL () { from = GetScale26(); }

	public override void JBFKIIFBNCC () { from = GetScale15(); }

	public override void NCJOAOIFOFI () { to = GetScale35(); }

	/// <summary>
	/// All thirteen GetTransformN bodies are identical: each fills mTrans from transform on first
	/// use and returns the cached reference.
	/// </summary>
	public Transform GetTransform1 () { if (mTrans == null) mTrans = transform; return mTrans; }

	public Transform GetTransform2 () { if (mTrans == null) mTrans = transform; return mTrans; }

	public Transform GetTransform3 () { if (mTrans == null) mTrans = transform; return mTrans; }

	public Transform GetTransform4 () { if (mTrans == null) mTrans = transform; return mTrans; }

	public Transform GetTransform5 () { if (mTrans == null) mTrans = transform; return mTrans; }

	public Transform GetTransform6 () { if (mTrans == null) mTrans = transform; return mTrans; }

	public Transform GetTransform7 () { if (mTrans == null) mTrans = transform; return mTrans; }

	public Transform GetTransform8 () { if (mTrans == null) mTrans = transform; return mTrans; }

	public Transform GetTransform9 () { if (mTrans == null) mTrans = transform; return mTrans; }

	public Transform GetTransform10 () { if (mTrans == null) mTrans = transform; return mTrans; }

	public Transform GetTransform11 () { if (mTrans == null) mTrans = transform; return mTrans; }

	public Transform GetTransform12 () { if (mTrans == null) mTrans = transform; return mTrans; }

	public Transform GetTransform13 () { if (mTrans == null) mTrans = transform; return mTrans; }

	/// <summary>
	/// Each GetScaleN either reads localScale from a GetTransformN or cachedTransform, returns
	/// value, or forwards to another GetScaleN. For example, GetScale1 → GetScale8 →
	/// cachedTransform.localScale.
	/// </summary>
	public Vector3 GetScale1 () { return GetScale8(); }

	public Vector3 GetScale2 () { return GetTransform6().localScale; }

	public Vector3 GetScale3 () { return GetTransform9().localScale; }

	public Vector3 GetScale4 () { return GetTransform11().localScale; }

	public Vector3 GetScale5 () { return GetTransform5().localScale; }

	public Vector3 GetScale6 () { return GetTransform5().localScale; }

	public Vector3 GetScale7 () { return value; }

	public Vector3 GetScale8 () { return cachedTransform.localScale; }

	public Vector3 GetScale9 () { return GetTransform10().localScale; }

	/// <summary>
	/// Forwarding chains stay short. For example, GetScale10 → GetScale21 →
	/// GetTransform13().localScale.
	/// </summary>
	public Vector3 GetScale10 () { return GetScale21(); }

	public Vector3 GetScale11 () { return GetScale25(); }

	public Vector3 GetScale12 () { return value; }

	public Vector3 GetScale13 () { return GetScale35(); }

	public Vector3 GetScale14 () { return GetScale30(); }

	public Vector3 GetScale15 () { return GetTransform5().localScale; }

	public Vector3 GetScale16 () { return GetTransform6().localScale; }

	public Vector3 GetScale17 () { return GetScale23(); }

	public Vector3 GetScale18 () { return GetTransform6().localScale; }

	public Vector3 GetScale19 () { return GetScale34(); }

	public Vector3 GetScale20 () { return GetScale32(); }

	public Vector3 GetScale21 () { return GetTransform13().localScale; }

	public Vector3 GetScale22 () { return GetScale5(); }

	public Vector3 GetScale23 () { return GetTransform4().localScale; }

	public Vector3 GetScale24 () { return GetScale26(); }

	public Vector3 GetScale25 () { return GetTransform10().localScale; }

	public Vector3 GetScale26 () { return cachedTransform.localScale; }

	public Vector3 GetScale27 () { return GetScale16(); }

	public Vector3 GetScale28 () { return GetScale21(); }

	public Vector3 GetScale29 () { return GetTransform6().localScale; }

	public Vector3 GetScale30 () { return GetTransform9().localScale; }

	public Vector3 GetScale31 () { return GetScale25(); }

	public Vector3 GetScale32 () { return cachedTransform.localScale; }

	public Vector3 GetScale33 () { return GetTransform12().localScale; }

	public Vector3 GetScale34 () { return GetTransform2().localScale; }

	public Vector3 GetScale35 () { return GetTransform5().localScale; }

	/// <summary>
	/// Each SetScaleN either writes localScale on a GetTransformN or forwards to another SetScaleN.
	/// For example, SetScale1 → SetScale16 → GetTransform12().localScale.
	/// </summary>
	public void SetScale1 (Vector3 scale) { SetScale16(scale); }

	public void SetScale2 (Vector3 scale) { SetScale13(scale); }

	public void SetScale3 (Vector3 scale) { GetTransform2().localScale = scale; }

	public void SetScale4 (Vector3 scale) { SetScale10(scale); }

	public void SetScale5 (Vector3 scale) { SetScale13(scale); }

	public void SetScale6 (Vector3 scale) { GetTransform4().localScale = scale; }

	public void SetScale7 (Vector3 scale) { SetScale10(scale); }

	/// <summary>
	/// Two hops: SetScale8 → SetScale6 → GetTransform4().localScale.
	/// </summary>
	public void SetScale8 (Vector3 scale) { SetScale6(scale); }

	public void SetScale9 (Vector3 scale) { SetScale13(scale); }

	public void SetScale10 (Vector3 scale) { GetTransform10().localScale = scale; }

	public void SetScale11 (Vector3 scale) { SetScale3(scale); }

	public void SetScale12 (Vector3 scale) { SetScale16(scale); }

	public void SetScale13 (Vector3 scale) { GetTransform9().localScale = scale; }

	public void SetScale14 (Vector3 scale) { SetScale10(scale); }

	public void SetScale15 (Vector3 scale) { SetScale16(scale); }

	public void SetScale16 (Vector3 scale) { GetTransform12().localScale = scale; }

	public void SetScale17 (Vector3 scale) { SetScale6(scale); }

	public void SetScale18 (Vector3 scale) { SetScale3(scale); }

	/// <summary>
	/// Resolves through SetScale6 to GetTransform4, so it writes the same cached transform as the
	/// other setters.
	/// </summary>
	public void SetScale19 (Vector3 scale) { SetScale6(scale); }
}
