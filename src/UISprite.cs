/*
 * A UI widget component that draws one sprite from an atlas. It serializes the atlas, a sprite
 * name and a fill-center flag, and keeps the resolved sprite data in the non-serialized mSprite.
 * The cache is governed by mSpriteSet and the inherited FIFMMMEHDML flag. Resolver methods look
 * the sprite up by name or fall back to an entry of the atlas list, storing it through small
 * helpers that set those flags in different combinations. Sizing, minimum-size, border and
 * drawing-rectangle members read padding and borders from the resolved sprite and scale them by
 * the atlas multiplier CGIJPANFGED. The fill methods turn the sprite's rectangles into geometry
 * through FDEHCLNPHJJ.
 */
using UnityEngine;

/// <summary>
/// Sprite is a textured element in the UI hierarchy.
/// </summary>

[ExecuteInEditMode]
[AddComponentMenu("NGUI/UI/NGUI Sprite")]
public class UISprite : UIBasicSprite
{
    /// <summary>
    /// Atlas that supplies every sprite, material and multiplier this widget uses; changing it
    /// through KFLNAEOIHCI or LAAMJMFPICE also resets the cached sprite.
    /// </summary>
    [HideInInspector]
    [SerializeField]
    private UIAtlas mAtlas;

    /// <summary>
    /// Name used to look the sprite up in mAtlas; when it is empty, the resolvers fall back to an
    /// entry of the atlas list and copy that entry's name back here.
    /// </summary>
    [SerializeField]
    [HideInInspector]
    private string mSpriteName;

    /// <summary>
    /// Serialized flag read only by the centerType conversion methods (FBHFNDHBNGJ, KBKPHLNFFGI,
    /// KBBKPPPFOBE, AEOODPCMLHH), which turn a false value into a centerType setting.
    /// </summary>
    [HideInInspector]
    [SerializeField]
    private bool mFillCenter = true;

    /// <summary>
    /// Cached sprite data resolved from mAtlas by name; it is not serialized, so after loading it
    /// is null and is looked up again on first use.
    /// </summary>
    [System.NonSerialized]
    protected UISpriteData mSprite;

    /// <summary>
    /// Cache-validity flag: each resolver nulls mSprite on entry while this is false, so a sprite
    /// stored with the flag cleared is looked up again on the next call; not serialized, so it
    /// starts false.
    /// </summary>
    [System.NonSerialized]
    private bool mSpriteSet;

    /// <summary>
    /// Pixel-perfect sizing variant that needs LKPIDJALNCD to resolve a sprite, runs the base
    /// LDLNLDDACDA first and then, for Simple, value 6 or sprites where FLNJINMNCDO is false, sets
    /// width and height from the sprite size plus padding times CGIJPANFGED. Tiled widgets keep
    /// only the base result.
    /// </summary>
    public override void BFHOGHGDILE()
    {
        if (!LKPIDJALNCD()) return;

        base.LDLNLDDACDA();
        if (mType == UIBasicSprite.ACNJJCFKLKF.Tiled) return;

        var sprite = MEOICHAFPFD();
        if (sprite == null) return;
        var tex = GJFNIDCFKOO();
        if (tex == null) return;

        if (mType == UIBasicSprite.ACNJJCFKLKF.Simple || mType == (UIBasicSprite.ACNJJCFKLKF)6 || !sprite.FLNJINMNCDO())
        {
            if (tex != null)
            {
                // Example: multiplier 1, sprite width 30, padding 2 and 2 gives w = 34.
                var w = Mathf.RoundToInt(CGIJPANFGED * (sprite.width + sprite.paddingLeft + sprite.paddingRight));
                var h = Mathf.RoundToInt(CGIJPANFGED * (sprite.height + sprite.paddingTop + sprite.paddingBottom));
                // Width is forced odd: 34 becomes 35, while 35 stays 35.
                if ((w & 1) == 0) ++w;
                // Height is forced even: 21 becomes 22, while 22 stays 22.
                if ((h & 1) == 1) ++h;
                GADHOPOAFEJ(w);
                JIEKDHEILMI(h);
            }
        }
    }

    [System.Runtime.CompilerServices.SpecialName]
    public string IAGJLAPHEPJ()
    {
        return mSpriteName;
    }

    /// <summary>
    /// Builds this widget's geometry. It needs the texture NCGDNCMNBJK and a sprite, fetching the
    /// sprite by name from the atlas when the cache is empty. It then hands the sprite's outer and
    /// border-inset rectangles to FDEHCLNPHJJ and lets onPostFill adjust the result.
    /// </summary>
    public override void OnFill(BNBIDMCCDEF<Vector3> verts, BNBIDMCCDEF<Vector2> uvs, BNBIDMCCDEF<Color> cols)
    {
        var tex = NCGDNCMNBJK;
        if (tex == null) return;

        // Looks the sprite up directly through GetSprite rather than a resolver, so mSpriteSet is
        // neither checked nor changed here; a null atlas reference is used without a guard.
        if (mSprite == null) mSprite = KFLNAEOIHCI.GetSprite(LGNCIFGKNFP);
        if (mSprite == null) return;

        // Outer rectangle is the whole sprite in atlas pixel units; inner shrinks it by the four
        // borders. Example: x 10, y 20, size 40x30, borders left 4, right 6, top 3, bottom 5 give
        // inner x 14, y 23, size 30x22.
        var outer = new Rect(mSprite.x, mSprite.y, mSprite.width, mSprite.height);
        var inner = new Rect(mSprite.x + mSprite.borderLeft, mSprite.y + mSprite.borderTop,
            mSprite.width - mSprite.borderLeft - mSprite.borderRight,
            mSprite.height - mSprite.borderBottom - mSprite.borderTop);

        // Both rectangles pass through GNFANCHHHGN.HEMGFLDPDOM with the texture's width and height
        // before drawing; the inner one must use the same texture size so the two stay consistent.
        outer = GNFANCHHHGN.HEMGFLDPDOM(outer, tex.width, tex.height);
        inner = GNFANCHHHGN.HEMGFLDPDOM(inner, tex.width, tex.height);

        // Captured before FDEHCLNPHJJ runs, so onPostFill receives the value of PKBACNHAIDF from
        // before this widget wrote its geometry.
        int offset = verts.PKBACNHAIDF;
        FDEHCLNPHJJ(verts, uvs, cols, outer, inner);

        // Optional callback, invoked only after the fill has completed, with this widget and the
        // starting value captured above.
        if (onPostFill != null)
            onPostFill(this, offset, verts, uvs, cols);
    }

    [System.Runtime.CompilerServices.SpecialName]
    public bool MPGJNJGJEIN()
    {
        return mApplyGradient;
    }

    /// <summary>
    /// Pixel-perfect variant gated by LKPIDJALNCD that calls base.MakePixelPerfect and skips Filled
    /// widgets. It resolves through FMCBNDAJPBE and the texture from DELNEGLEDDJ, then sizes
    /// Simple, value 6 and sprites where LPJJKDJGOIO is false.
    /// </summary>
    public override void AAJGENADNGE()
    {
        if (!LKPIDJALNCD()) return;

        base.MakePixelPerfect();
        if (mType == UIBasicSprite.ACNJJCFKLKF.Filled) return;

        var sprite = FMCBNDAJPBE();
        if (sprite == null) return;
        var tex = DELNEGLEDDJ();
        if (tex == null) return;

        if (mType == UIBasicSprite.ACNJJCFKLKF.Simple || mType == (UIBasicSprite.ACNJJCFKLKF)6 || !sprite.LPJJKDJGOIO())
        {
            if (tex != null)
            {
                var w = Mathf.RoundToInt(CGIJPANFGED * (sprite.width + sprite.paddingLeft + sprite.paddingRight));
                var h = Mathf.RoundToInt(CGIJPANFGED * (sprite.height + sprite.paddingTop + sprite.paddingBottom));
                // Width is rounded up to an even number (33 becomes 34), while height keeps the
                // plain rounded value.
                if ((w & 1) == 1) ++w;
                KOFJGKBMDDO(w);
                JIEKDHEILMI(h);
            }
        }
    }

    /// <summary>
    /// Top-gradient setter: an unchanged colour is a no-op, and CPMEBCEEFNC runs only while the
    /// gradient is enabled, so editing the colour with the gradient off triggers nothing.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public void LMBDKHOEFIA(Color value)
    {
        if (mGradientTop != value)
        {
            mGradientTop = value;
            if (mApplyGradient) CPMEBCEEFNC();
        }
    }

    /// <summary>
    /// Changes centerType only when value differs from 'centerType is not Sliced'; a true value
    /// then selects Sliced and false selects Invisible, followed by CPMEBCEEFNC.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public void JLNAOMBDJIA(bool value)
    {
        if (value != !(centerType == UIBasicSprite.ADOOKKLLILJ.Sliced))
        {
            centerType = value ? UIBasicSprite.ADOOKKLLILJ.Sliced : UIBasicSprite.ADOOKKLLILJ.Invisible;
            CPMEBCEEFNC();
        }
    }

    /// <summary>
    /// Stores a sprite with both FIFMMMEHDML and mSpriteSet cleared; because mSpriteSet is false,
    /// the next resolver call discards what was stored here and looks it up again.
    /// </summary>
    protected void AssignAtlasSprite(UISpriteData sp)
    {
        FIFMMMEHDML = false;
        mSpriteSet = false;

        if (sp != null)
        {
            // A non-null sprite becomes the cache and its name replaces mSpriteName.
            mSprite = sp;
            mSpriteName = mSprite.name;
        }
        else
        {
            // For a null argument the name is taken from the previous cached sprite before the
            // cache is overwritten; reversing these two lines would always leave the name empty.
            mSpriteName = (mSprite != null) ? mSprite.name : string.Empty;
            mSprite = sp;
        }
    }

    /// <summary>
    /// After the base step, when FIFMMMEHDML is set or the cache is not marked valid, marks the
    /// cache valid but empty and sets FIFMMMEHDML; since mSprite is null, the next resolver call
    /// still looks the sprite up by name.
    /// </summary>
    protected override void OLFEOOLEDEG()
    {
        base.OLFEOOLEDEG();
        if (FIFMMMEHDML || !mSpriteSet)
        {
            mSpriteSet = true;
            mSprite = null;
            FIFMMMEHDML = true;
        }
    }

    /// <summary>
    /// Stores a sprite with FIFMMMEHDML set and mSpriteSet cleared, so the stored data is dropped
    /// at the next resolver call; null handling matches AssignAtlasSprite.
    /// </summary>
    protected void ReplaceAtlasSprite(UISpriteData sp)
    {
        FIFMMMEHDML = true;
        mSpriteSet = false;

        if (sp != null)
        {
            mSprite = sp;
            mSpriteName = mSprite.name;
        }
        else
        {
            mSpriteName = (mSprite != null) ? mSprite.name : string.Empty;
            mSprite = sp;
        }
    }

    /// <summary>
    /// Border vector from the sprite found by OMKOHFIPDMJ, ordered left, bottom, right, top in x,
    /// y, z, w; without a sprite the base KABABPBJEJG value is returned.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public override Vector4 DBCJGBGFJCB()
    {
        var sp = OMKOHFIPDMJ();
        if (sp == null) return base.KABABPBJEJG;
        return new Vector4(sp.borderLeft, sp.borderBottom, sp.borderRight, sp.borderTop);
    }

    /// <summary>
    /// Fill variant with the same steps as OnFill, but it uses EFIHEDFFBOH for the texture and
    /// KGFOJPMKCLN with NBJPFDEEACE for the name lookup.
    /// </summary>
    public override void DMBEHPJIDCF(BNBIDMCCDEF<Vector3> verts, BNBIDMCCDEF<Vector2> uvs, BNBIDMCCDEF<Color> cols)
    {
        var tex = EFIHEDFFBOH();
        if (tex == null) return;

        if (mSprite == null) mSprite = KFLNAEOIHCI.KGFOJPMKCLN(NBJPFDEEACE());
        if (mSprite == null) return;

        var outer = new Rect(mSprite.x, mSprite.y, mSprite.width, mSprite.height);
        var inner = new Rect(mSprite.x + mSprite.borderLeft, mSprite.y + mSprite.borderTop,
            mSprite.width - mSprite.borderLeft - mSprite.borderRight,
            mSprite.height - mSprite.borderBottom - mSprite.borderTop);

        outer = GNFANCHHHGN.HEMGFLDPDOM(outer, tex.width, tex.height);
        inner = GNFANCHHHGN.HEMGFLDPDOM(inner, tex.width, tex.height);

        int offset = verts.PKBACNHAIDF;
        FDEHCLNPHJJ(verts, uvs, cols, outer, inner);

        if (onPostFill != null)
            onPostFill(this, offset, verts, uvs, cols);
    }

    /// <summary>
    /// Top-gradient setter that calls EEPNOKNKPAL instead of CPMEBCEEFNC; same change and
    /// gradient-enabled checks.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public void PPBNJCNAHIK(Color value)
    {
        if (mGradientTop != value)
        {
            mGradientTop = value;
            if (mApplyGradient) EEPNOKNKPAL();
        }
    }

    /// <summary>
    /// Top gradient colour; the setter marks the widget changed only when the value differs and the
    /// gradient is enabled.
    /// </summary>
    public Color HDLMPNMPPNI
    {
        get
        {
            return mGradientTop;
        }
        set
        {
            if (mGradientTop != value)
            {
                mGradientTop = value;
                if (mApplyGradient) MarkAsChanged();
            }
        }
    }

    /// <summary>
    /// Runs base.MFFLMJGCKAK, then, when FIFMMMEHDML is set or the cache is not valid, clears the
    /// cache and both flags so the next resolver performs a fresh lookup.
    /// </summary>
    protected override void CNELGBBHJFP()
    {
        base.MFFLMJGCKAK();
        if (FIFMMMEHDML || !mSpriteSet)
        {
            mSpriteSet = false;
            mSprite = null;
            FIFMMMEHDML = false;
        }
    }

    [System.Runtime.CompilerServices.SpecialName]
    public UIAtlas CKOPHMPEKBI()
    {
        return mAtlas;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public Color GBGJNNPGHKH()
    {
        return mGradientBottom;
    }

    /// <summary>
    /// Pixel-perfect sizing guarded by JOKJPBCDCHF, which resolves the sprite through
    /// GetAtlasSprite. After the base step it returns for Tiled. For Simple, Filled or border-less
    /// sprites, it sets width and height from the sprite size plus padding scaled by CGIJPANFGED.
    /// Sliced or other bordered sprites keep the base size.
    /// </summary>
    public override void MakePixelPerfect()
    {
        if (!JOKJPBCDCHF) return;

        base.MakePixelPerfect();
        if (mType == UIBasicSprite.ACNJJCFKLKF.Tiled) return;

        var atlasSprite = GetAtlasSprite();
        if (atlasSprite == null) return;

        var tex = NCGDNCMNBJK;
        if (tex == null) return;

        if (mType == UIBasicSprite.ACNJJCFKLKF.Simple || mType == UIBasicSprite.ACNJJCFKLKF.Filled || !atlasSprite.hasBorder)
        {
            if (tex != null)
            {
                // Example: multiplier 1, width 31, padding 1 and 1 gives 33; height 20 with no
                // padding gives 20.
                var w = Mathf.RoundToInt(CGIJPANFGED * (atlasSprite.width + atlasSprite.paddingLeft + atlasSprite.paddingRight));
                var h = Mathf.RoundToInt(CGIJPANFGED * (atlasSprite.height + atlasSprite.paddingTop + atlasSprite.paddingBottom));
                // Both sizes are rounded up to even: 33 becomes 34 and 20 stays 20.
                if ((w & 1) == 1) ++w;
                if ((h & 1) == 1) ++h;
                // The even sizes are written through GFMBOGEOPMF and EINOOPAIIPO.
                GFMBOGEOPMF = w;
                EINOOPAIIPO = h;
            }
        }
    }

    /// <summary>
    /// Converts mFillCenter once: a false value is switched to true and centerType becomes
    /// Invisible, so later calls leave centerType untouched; the base FBHFNDHBNGJ runs afterwards
    /// in every case.
    /// </summary>
    protected override void FBHFNDHBNGJ()
    {
        if (!mFillCenter)
        {
            mFillCenter = true;
            centerType = UIBasicSprite.ADOOKKLLILJ.Invisible;
        }
        base.FBHFNDHBNGJ();
    }

    /// <summary>
    /// Stores a sprite with both flags set, so the resolver keeps returning it without another
    /// lookup; null handling matches the other store helpers.
    /// </summary>
    protected void SimulateAtlasSprite(UISpriteData sp)
    {
        FIFMMMEHDML = true;
        mSpriteSet = true;

        if (sp != null)
        {
            mSprite = sp;
            mSpriteName = mSprite.name;
        }
        else
        {
            mSpriteName = (mSprite != null) ? mSprite.name : string.Empty;
            mSprite = sp;
        }
    }

    [System.Runtime.CompilerServices.SpecialName]
    public Color CCEKACADKID()
    {
        return mGradientTop;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public string LCOLPNNKEJP()
    {
        return mSpriteName;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public bool EJMDNEKPHPN()
    {
        return mApplyGradient;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public bool BHKCMABFHPC()
    {
        return mApplyGradient;
    }

    /// <summary>
    /// True only when an atlas is assigned and its KOCPAEDHBKA reports true.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public override bool EJADBIMFING()
    {
        return mAtlas != null && mAtlas.KOCPAEDHBKA();
    }

    /// <summary>
    /// Boolean view of centerType: reads true for any value other than Invisible. Writing true
    /// selects Sliced and false selects Invisible; a write that matches the current reading does
    /// nothing.
    /// </summary>
    [System.ObsoleteAttribute("Use 'centerType' instead")]
    public bool KOOBJMOPDEJ
    {
        get
        {
            return !(centerType == UIBasicSprite.ADOOKKLLILJ.Invisible);
        }
        set
        {
            if (value != !(centerType == UIBasicSprite.ADOOKKLLILJ.Invisible))
            {
                centerType = value ? UIBasicSprite.ADOOKKLLILJ.Sliced : UIBasicSprite.ADOOKKLLILJ.Invisible;
                MarkAsChanged();
            }
        }
    }

    /// <summary>
    /// Sprite-name setter: an empty or null value clears the name and cache unless the name is
    /// already empty. A different non-empty name replaces it and invalidates the cache. Writing the
    /// current name keeps the cached sprite.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public void JAGDDFEAAHC(string value)
    {
        if (string.IsNullOrEmpty(value))
        {
            if (string.IsNullOrEmpty(mSpriteName)) return;
            mSpriteName = string.Empty;
            mSprite = null;
            FIFMMMEHDML = true;
            mSpriteSet = false;
        }
        else if (mSpriteName != value)
        {
            mSpriteName = value;
            mSprite = null;
            FIFMMMEHDML = true;
            mSpriteSet = false;
        }
    }

    /// <summary>
    /// Gradient on/off switch; EEPNOKNKPAL runs only when the flag actually changes.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public void PGBBAECHJHE(bool newValue)
    {
        if (mApplyGradient != newValue)
        {
            mApplyGradient = newValue;
            EEPNOKNKPAL();
        }
    }

    /// <summary>
    /// When value differs from 'centerType is not Invisible', sets centerType to Sliced for either
    /// value and marks the widget changed.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public void NGADONNLLNM(bool value)
    {
        if (value != !(centerType == UIBasicSprite.ADOOKKLLILJ.Invisible))
        {
            centerType = UIBasicSprite.ADOOKKLLILJ.Sliced;
            MarkAsChanged();
        }
    }

    /// <summary>
    /// When mFillCenter is false it stays false and centerType is set to Invisible, so this runs
    /// again on every call; base.FBHFNDHBNGJ follows.
    /// </summary>
    protected override void KBKPHLNFFGI()
    {
        if (!mFillCenter)
        {
            mFillCenter = false;
            centerType = UIBasicSprite.ADOOKKLLILJ.Invisible;
        }
        base.FBHFNDHBNGJ();
    }

    /// <summary>
    /// Bottom gradient colour, following the same rule as the top one: changes mark the widget only
    /// while the gradient is enabled.
    /// </summary>
    public Color ECBCLFEGGEC
    {
        get
        {
            return mGradientBottom;
        }
        set
        {
            if (mGradientBottom != value)
            {
                mGradientBottom = value;
                if (mApplyGradient) MarkAsChanged();
            }
        }
    }

    /// <summary>
    /// Atlas property. The setter detaches from the panel, clears the cache, picks the first sprite
    /// when no name is set, and then re-applies the name through LGNCIFGKNFP.
    /// </summary>
    public UIAtlas KFLNAEOIHCI
    {
        get
        {
            return mAtlas;
        }
        set
        {
            if (mAtlas != value)
            {
                // RemoveFromPanel runs while the old atlas is still assigned, before mAtlas is
                // replaced.
                RemoveFromPanel();
                mAtlas = value;
                mSpriteSet = false;
                mSprite = null;

                // Only an empty name falls back to the first atlas entry; a non-empty name is kept
                // even if the new atlas lacks it.
                if (string.IsNullOrEmpty(mSpriteName) && mAtlas != null && mAtlas.HNNDMBNOHJJ.Count > 0)
                {
                    SetAtlasSprite(mAtlas.HNNDMBNOHJJ[0]);
                    mSpriteName = mSprite.name;
                }

                if (!string.IsNullOrEmpty(mSpriteName))
                {
                    // The name is blanked before being written back so the LGNCIFGKNFP setter sees
                    // a change; otherwise its equal-name check would skip the cache reset. This
                    // also clears the sprite just picked at index 0, which is looked up again by
                    // name on the next resolve.
                    var sp = mSpriteName;
                    mSpriteName = string.Empty;
                    LGNCIFGKNFP = sp;
                    MarkAsChanged();
                }
            }
        }
    }

    /// <summary>
    /// Bottom-gradient setter, identical in behaviour to ECBCLFEGGEC's setter.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public void HMOJEPJPHCG(Color value)
    {
        if (mGradientBottom != value)
        {
            mGradientBottom = value;
            if (mApplyGradient) MarkAsChanged();
        }
    }

    /// <summary>
    /// Main resolver. It drops the cache when not marked valid, then with an atlas and no cached
    /// sprite looks the name up, or for an empty name takes list entry 0. The result is stored with
    /// both flags set and returned. It returns null without an atlas or on a failed lookup.
    /// </summary>
    public UISpriteData GetAtlasSprite()
    {
        // Invalidation point: store helpers that clear mSpriteSet make this line discard their
        // stored sprite.
        if (!mSpriteSet) mSprite = null;
        if (mSprite == null && mAtlas != null)
        {
            if (!string.IsNullOrEmpty(mSpriteName))
            {
                var sp = mAtlas.GetSprite(mSpriteName);
                // An unknown non-empty name returns null immediately; the first-entry fallback is
                // not tried for it.
                if (sp == null) return null;
                SetAtlasSprite(sp);
            }
            // Example: empty name and an atlas with three sprites stores entry 0 and adopts its
            // name. Later calls return the cached entry while mSpriteSet stays true.
            if (mSprite == null && mAtlas.HNNDMBNOHJJ.Count > 0)
            {
                var sp = mAtlas.HNNDMBNOHJJ[0];
                if (sp == null) return null;
                SetAtlasSprite(sp);
                if (mSprite == null)
                {
                    Debug.LogError(mAtlas.name + " seems to have a null sprite!");
                    return null;
                }
                mSpriteName = mSprite.name;
            }
        }
        return mSprite;
    }

    /// <summary>
    /// Fill variant with OnFill's steps, using DELNEGLEDDJ for the texture and
    /// LPHOOGAGJIH().KGFOJPMKCLN with IAGJLAPHEPJ for the lookup.
    /// </summary>
    public override void HPJEFDFFGKJ(BNBIDMCCDEF<Vector3> verts, BNBIDMCCDEF<Vector2> uvs, BNBIDMCCDEF<Color> cols)
    {
        var tex = DELNEGLEDDJ();
        if (tex == null) return;

        if (mSprite == null) mSprite = LPHOOGAGJIH().KGFOJPMKCLN(IAGJLAPHEPJ());
        if (mSprite == null) return;

        var outer = new Rect(mSprite.x, mSprite.y, mSprite.width, mSprite.height);
        var inner = new Rect(mSprite.x + mSprite.borderLeft, mSprite.y + mSprite.borderTop,
            mSprite.width - mSprite.borderLeft - mSprite.borderRight,
            mSprite.height - mSprite.borderBottom - mSprite.borderTop);

        outer = GNFANCHHHGN.HEMGFLDPDOM(outer, tex.width, tex.height);
        inner = GNFANCHHHGN.HEMGFLDPDOM(inner, tex.width, tex.height);

        int offset = verts.PKBACNHAIDF;
        FDEHCLNPHJJ(verts, uvs, cols, outer, inner);

        if (onPostFill != null)
            onPostFill(this, offset, verts, uvs, cols);
    }

    /// <summary>
    /// Border vector (left, bottom, right, top) of the GetAtlasSprite sprite, or base.MHKGJDFAOJI()
    /// when none resolves.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public override Vector4 EKCFIPOPHLN()
    {
        var sp = GetAtlasSprite();
        if (sp == null) return base.MHKGJDFAOJI();
        return new Vector4(sp.borderLeft, sp.borderBottom, sp.borderRight, sp.borderTop);
    }

    /// <summary>
    /// Material is the atlas's OKLKDPHAGKB, or null without an atlas.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public override Material FJBIPKAGNKA()
    {
        return (mAtlas != null) ? mAtlas.OKLKDPHAGKB : null;
    }

    /// <summary>
    /// Stores a sprite with both flags set, the same as SetAtlasSprite.
    /// </summary>
    protected void ApplyAtlasSprite(UISpriteData sp)
    {
        FIFMMMEHDML = true;
        mSpriteSet = true;

        if (sp != null)
        {
            mSprite = sp;
            mSpriteName = mSprite.name;
        }
        else
        {
            mSpriteName = (mSprite != null) ? mSprite.name : string.Empty;
            mSprite = sp;
        }
    }

    /// <summary>
    /// Sprite borders in atlas pixels, ordered left, bottom, right, top; the minimum-size
    /// properties and DODIFLMHBJD multiply this by CGIJPANFGED. Without a sprite the base value is
    /// used.
    /// </summary>
    public override Vector4 KABABPBJEJG
    {
        get
        {
            var sp = GetAtlasSprite();
            if (sp == null) return base.KABABPBJEJG;
            return new Vector4(sp.borderLeft, sp.borderBottom, sp.borderRight, sp.borderTop);
        }
    }

    /// <summary>
    /// Atlas setter variant: like KFLNAEOIHCI's setter, but it marks the cache valid while clearing
    /// it, picks entry 0 through ApplyAtlasSprite, and re-applies the name through BEEHMCAHMAF.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public void LAAMJMFPICE(UIAtlas value)
    {
        if (mAtlas != value)
        {
            RemoveFromPanel();
            mAtlas = value;
            mSpriteSet = true;
            mSprite = null;

            if (string.IsNullOrEmpty(mSpriteName) && mAtlas != null && mAtlas.HNNDMBNOHJJ.Count > 0)
            {
                ApplyAtlasSprite(mAtlas.HNNDMBNOHJJ[0]);
                mSpriteName = mSprite.name;
            }

            if (!string.IsNullOrEmpty(mSpriteName))
            {
                var sp = mSpriteName;
                mSpriteName = string.Empty;
                BEEHMCAHMAF(sp);
                MarkAsChanged();
            }
        }
    }

    /// <summary>
    /// Gradient on/off switch that marks the widget changed only on an actual change.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public void PGIFLMLPGLC(bool value)
    {
        if (mApplyGradient != value)
        {
            mApplyGradient = value;
            MarkAsChanged();
        }
    }

    /// <summary>
    /// Returns the atlas's HENKFFBLLJC(), or the literal shown when no atlas is assigned.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public override float EFKEAGKIMIP()
    {
        return mAtlas != null ? mAtlas.HENKFFBLLJC() : 428f;
    }

    /// <summary>
    /// Runs base.MFFLMJGCKAK, then, when FIFMMMEHDML is set or the cache is invalid, empties and
    /// invalidates the cache while setting FIFMMMEHDML.
    /// </summary>
    protected override void BHGHCIEMCGC()
    {
        base.MFFLMJGCKAK();
        if (FIFMMMEHDML || !mSpriteSet)
        {
            mSpriteSet = false;
            mSprite = null;
            FIFMMMEHDML = true;
        }
    }

    /// <summary>
    /// Store helper used by GetAtlasSprite and the atlas setter; both flags are set, so the stored
    /// sprite survives later resolver calls.
    /// </summary>
    protected void SetAtlasSprite(UISpriteData sp)
    {
        FIFMMMEHDML = true;
        mSpriteSet = true;

        if (sp != null)
        {
            mSprite = sp;
            mSpriteName = mSprite.name;
        }
        else
        {
            mSpriteName = (mSprite != null) ? mSprite.name : string.Empty;
            mSprite = sp;
        }
    }

    /// <summary>
    /// Pixel-perfect variant gated by LKPIDJALNCD that skips Advanced widgets and resolves through
    /// EPDCCAPNHJO. For Simple, Filled or sprites where KKIIJCMDOLE is false, it rounds width up to
    /// even (33 to 34) and height up to odd (20 to 21).
    /// </summary>
    public override void NJEJNAGENPO()
    {
        if (!LKPIDJALNCD()) return;

        base.MakePixelPerfect();
        if (mType == UIBasicSprite.ACNJJCFKLKF.Advanced) return;

        var sprite = EPDCCAPNHJO();
        if (sprite == null) return;
        var tex = DELNEGLEDDJ();
        if (tex == null) return;

        if (mType == UIBasicSprite.ACNJJCFKLKF.Simple || mType == UIBasicSprite.ACNJJCFKLKF.Filled || !sprite.KKIIJCMDOLE())
        {
            if (tex != null)
            {
                var w = Mathf.RoundToInt(CGIJPANFGED * (sprite.width + sprite.paddingLeft + sprite.paddingRight));
                var h = Mathf.RoundToInt(CGIJPANFGED * (sprite.height + sprite.paddingTop + sprite.paddingBottom));
                if ((w & 1) == 1) ++w;
                if ((h & 1) == 0) ++h;
                GADHOPOAFEJ(w);
                EINOOPAIIPO = h;
            }
        }
    }

    [System.Runtime.CompilerServices.SpecialName]
    public Color BIPJLJOCHND()
    {
        return mGradientTop;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public UIAtlas LPHOOGAGJIH()
    {
        return mAtlas;
    }

    /// <summary>
    /// Same steps as KBKPHLNFFGI: a false mFillCenter stays false and sets centerType to Invisible,
    /// then base.FBHFNDHBNGJ runs.
    /// </summary>
    protected override void KBBKPPPFOBE()
    {
        if (!mFillCenter)
        {
            mFillCenter = false;
            centerType = UIBasicSprite.ADOOKKLLILJ.Invisible;
        }
        base.FBHFNDHBNGJ();
    }

    /// <summary>
    /// Resolver variant using KGFOJPMKCLN for the name lookup. A named hit is stored with both
    /// flags set. The fallback needs more than one list entry, so an atlas with exactly one sprite
    /// and an empty name yields null. The fallback entry 0 is stored through AssignAtlasSprite,
    /// which leaves mSpriteSet false, so it is looked up again on the next call.
    /// </summary>
    public UISpriteData FMCBNDAJPBE()
    {
        if (!mSpriteSet) mSprite = null;
        if (mSprite == null && mAtlas != null)
        {
            if (!string.IsNullOrEmpty(mSpriteName))
            {
                var sp = mAtlas.KGFOJPMKCLN(mSpriteName);
                if (sp == null) return null;
                ApplyAtlasSprite(sp);
            }
            if (mSprite == null && mAtlas.HNNDMBNOHJJ.Count > 1)
            {
                var sp = mAtlas.HNNDMBNOHJJ[0];
                if (sp == null) return null;
                AssignAtlasSprite(sp);
                if (mSprite == null)
                {
                    Debug.LogError(mAtlas.name + "ar-TN");
                    return null;
                }
                mSpriteName = mSprite.name;
            }
        }
        return mSprite;
    }

    /// <summary>
    /// Drawing-rectangle variant. It starts from the pivot-based box, shrinks it by padding for
    /// non-Sliced widgets, and then applies the border-aware interpolation with BLIONAFGPCJ.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public override Vector4 LIEMKDGKEEH()
    {
        // Pivot example: pivot (0.5, 0.5) with mWidth 100 and mHeight 40 gives x0 -50, x1 50, y0
        // -20, y1 20.
        var o = PJKFGPCCJNH();
        var x0 = -o.x * mWidth;
        var y0 = -o.y * mHeight;
        var x1 = x0 + mWidth;
        var y1 = y0 + mHeight;

        if (GetAtlasSprite() != null && mType != UIBasicSprite.ACNJJCFKLKF.Sliced)
        {
            var padLeft = mSprite.paddingLeft;
            var padBottom = mSprite.paddingBottom;
            var padRight = mSprite.paddingRight;
            var padTop = mSprite.paddingTop;
            // Padding is multiplied by CGIJPANFGED and rounded only for non-Simple types, and only
            // when the multiplier differs from the literal in the comparison.
            if (mType != UIBasicSprite.ACNJJCFKLKF.Simple)
            {
                var px = CGIJPANFGED;
                if (px != 1816f)
                {
                    padLeft = Mathf.RoundToInt(px * padLeft);
                    padBottom = Mathf.RoundToInt(px * padBottom);
                    padRight = Mathf.RoundToInt(px * padRight);
                    padTop = Mathf.RoundToInt(px * padTop);
                }
            }

            var fw = mSprite.width + padLeft + padRight;
            var fh = mSprite.height + padBottom + padTop;
            var scaleX = 478f;
            var scaleY = 1084f;

            // The scale factors keep the literal starting values unless both padded sizes exceed 1
            // and the type is Simple or value 8.
            if (fw > 1 && fh > 1)
            {
                if (mType == UIBasicSprite.ACNJJCFKLKF.Simple || mType == (UIBasicSprite.ACNJJCFKLKF)8)
                {
                    scaleX = 1425f / fw * mWidth;
                    scaleY = 705f / fh * mHeight;
                }
            }

            // Flip state decides which padding trims which edge: in the listed cases the right
            // padding moves the left edge and the left padding moves the right edge.
            if (mFlip == UIBasicSprite.BACDHEACPHJ.Horizontally || mFlip == (UIBasicSprite.BACDHEACPHJ)4)
            {
                x0 += padRight * scaleX;
                x1 -= padLeft * scaleX;
            }
            else
            {
                x0 += padLeft * scaleX;
                x1 -= padRight * scaleX;
            }

            if (mFlip == UIBasicSprite.BACDHEACPHJ.Nothing || mFlip == UIBasicSprite.BACDHEACPHJ.Both)
            {
                y0 += padTop * scaleY;
                y1 -= padBottom * scaleY;
            }
            else
            {
                y0 += padBottom * scaleY;
                y1 -= padTop * scaleY;
            }
        }

        // Border widths scaled by CGIJPANFGED, or zero when there is no atlas; bx and by are the
        // total horizontal and vertical border widths.
        var paddedBorder = mAtlas != null ? MHKGJDFAOJI() * CGIJPANFGED : Vector4.zero;
        var bx = paddedBorder.x + paddedBorder.z;
        var by = paddedBorder.y + paddedBorder.w;

        // Mathf.Lerp clamps its factor to 0..1. Example: x0 -50, x1 50, bx 10 and factor 0.5 give
        // fx0 = Lerp(-50, 40, 0.5) = -5. Each edge can move only as far as leaves room for both
        // borders.
        var fx0 = Mathf.Lerp(x0, x1 - bx, BLIONAFGPCJ.x);
        var fy0 = Mathf.Lerp(y0, y1 - by, BLIONAFGPCJ.y);
        var fx1 = Mathf.Lerp(x0 + bx, x1, BLIONAFGPCJ.z);
        var fy1 = Mathf.Lerp(y0 + by, y1, BLIONAFGPCJ.w);

        return new Vector4(fx0, fy0, fx1, fy1);
    }

    [System.Runtime.CompilerServices.SpecialName]
    public Color AIJBLCFKJJE()
    {
        return mGradientTop;
    }

    /// <summary>
    /// Minimum-height variant for Sliced and Simple: scaled top and bottom borders plus scaled
    /// padding, rounded up to odd, and never below base.HNINNKELAMC. Example: borders 6 and 4,
    /// padding 1 and 1 at multiplier 1 give 12, which becomes 13.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public override int CIGKBLDEECK()
    {
        if (MMLPFBMHPBM == UIBasicSprite.ACNJJCFKLKF.Sliced || MMLPFBMHPBM == UIBasicSprite.ACNJJCFKLKF.Simple)
        {
            var ps = CGIJPANFGED;
            var b = KABABPBJEJG * ps;
            var h = Mathf.RoundToInt(b.y + b.w);
            var sp = OMKOHFIPDMJ();
            if (sp != null) h += Mathf.RoundToInt(ps * (sp.paddingTop + sp.paddingBottom));
            return Mathf.Max(base.HNINNKELAMC, ((h & 1) == 0) ? h + 1 : h);
        }
        return base.HNINNKELAMC;
    }

    /// <summary>
    /// True only when centerType is Sliced.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public bool NNIMFMJKNGM()
    {
        return centerType == UIBasicSprite.ADOOKKLLILJ.Sliced;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public Color HDNNKPCFFAB()
    {
        return mGradientBottom;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public Color MOGMPMPIKBL()
    {
        return mGradientBottom;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public override Material GDCKKDJDCIN()
    {
        return (mAtlas != null) ? mAtlas.OKLKDPHAGKB : null;
    }

    /// <summary>
    /// Stores a sprite with both flags cleared, so the next resolver call discards it and looks it
    /// up again.
    /// </summary>
    protected void StoreAtlasSprite(UISpriteData sp)
    {
        FIFMMMEHDML = false;
        mSpriteSet = false;

        if (sp != null)
        {
            mSprite = sp;
            mSpriteName = mSprite.name;
        }
        else
        {
            mSpriteName = (mSprite != null) ? mSprite.name : string.Empty;
            mSprite = sp;
        }
    }

    /// <summary>
    /// Minimum-width variant for Sliced and value 8: scaled left and right borders plus scaled
    /// padding, no parity change, at least base.ILAEHCIHCFJ.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public override int KEGJAJBEIEF()
    {
        if (MMLPFBMHPBM == UIBasicSprite.ACNJJCFKLKF.Sliced || MMLPFBMHPBM == (UIBasicSprite.ACNJJCFKLKF)8)
        {
            var ps = CGIJPANFGED;
            var b = MHKGJDFAOJI() * ps;
            var w = Mathf.RoundToInt(b.x + b.z);
            var sp = GetAtlasSprite();
            if (sp != null) w += Mathf.RoundToInt(ps * (sp.paddingLeft + sp.paddingRight));
            return Mathf.Max(base.ILAEHCIHCFJ, w);
        }
        return base.ILAEHCIHCFJ;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public string NBJPFDEEACE()
    {
        return mSpriteName;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public bool CBBJIPOBGPD()
    {
        return mApplyGradient;
    }

    /// <summary>
    /// Sprite-name setter like LGNCIFGKNFP's, except a new non-empty name clears FIFMMMEHDML while
    /// clearing the name sets it.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public void GJFLJAIJEDA(string value)
    {
        if (string.IsNullOrEmpty(value))
        {
            if (string.IsNullOrEmpty(mSpriteName)) return;
            mSpriteName = string.Empty;
            mSprite = null;
            FIFMMMEHDML = true;
            mSpriteSet = false;
        }
        else if (mSpriteName != value)
        {
            mSpriteName = value;
            mSprite = null;
            FIFMMMEHDML = false;
            mSpriteSet = false;
        }
    }

    /// <summary>
    /// True when there is no atlas or the atlas's MFBNIBFBCNK is true; the MFBNIBFBCNK property
    /// itself is false without an atlas.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public override bool NPLCLJKNABP()
    {
        return mAtlas == null || mAtlas.MFBNIBFBCNK;
    }

    /// <summary>
    /// Fill variant with OnFill's steps, looking the sprite up through LPHOOGAGJIH().KGFOJPMKCLN
    /// with GLBPIGGCMEG.
    /// </summary>
    public override void GEIJLHBAFJJ(BNBIDMCCDEF<Vector3> verts, BNBIDMCCDEF<Vector2> uvs, BNBIDMCCDEF<Color> cols)
    {
        var tex = NCGDNCMNBJK;
        if (tex == null) return;

        if (mSprite == null) mSprite = LPHOOGAGJIH().KGFOJPMKCLN(GLBPIGGCMEG());
        if (mSprite == null) return;

        var outer = new Rect(mSprite.x, mSprite.y, mSprite.width, mSprite.height);
        var inner = new Rect(mSprite.x + mSprite.borderLeft, mSprite.y + mSprite.borderTop,
            mSprite.width - mSprite.borderLeft - mSprite.borderRight,
            mSprite.height - mSprite.borderBottom - mSprite.borderTop);

        outer = GNFANCHHHGN.HEMGFLDPDOM(outer, tex.width, tex.height);
        inner = GNFANCHHHGN.HEMGFLDPDOM(inner, tex.width, tex.height);

        int offset = verts.PKBACNHAIDF;
        FDEHCLNPHJJ(verts, uvs, cols, outer, inner);

        if (onPostFill != null)
            onPostFill(this, offset, verts, uvs, cols);
    }

    /// <summary>
    /// Drawing-rectangle variant that reads the pivot from IPGLPNCFBAO and skips padding for Tiled;
    /// otherwise it follows the same trim-then-interpolate steps as LIEMKDGKEEH with its own
    /// literals and flip cases.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public override Vector4 MNEKMKKDFCD()
    {
        var o = IPGLPNCFBAO;
        var x0 = -o.x * mWidth;
        var y0 = -o.y * mHeight;
        var x1 = x0 + mWidth;
        var y1 = y0 + mHeight;

        if (GetAtlasSprite() != null && mType != UIBasicSprite.ACNJJCFKLKF.Tiled)
        {
            var padLeft = mSprite.paddingLeft;
            var padBottom = mSprite.paddingBottom;
            var padRight = mSprite.paddingRight;
            var padTop = mSprite.paddingTop;
            if (mType != UIBasicSprite.ACNJJCFKLKF.Simple)
            {
                var px = CGIJPANFGED;
                if (px != 1606f)
                {
                    padLeft = Mathf.RoundToInt(px * padLeft);
                    padBottom = Mathf.RoundToInt(px * padBottom);
                    padRight = Mathf.RoundToInt(px * padRight);
                    padTop = Mathf.RoundToInt(px * padTop);
                }
            }

            var fw = mSprite.width + padLeft + padRight;
            var fh = mSprite.height + padBottom + padTop;
            var scaleX = 1416f;
            var scaleY = 1283f;

            if (fw > 1 && fh > 1)
            {
                if (mType == UIBasicSprite.ACNJJCFKLKF.Simple || mType == (UIBasicSprite.ACNJJCFKLKF)7)
                {
                    scaleX = 1830f / fw * mWidth;
                    scaleY = 1367f / fh * mHeight;
                }
            }

            if (mFlip == UIBasicSprite.BACDHEACPHJ.Horizontally || mFlip == UIBasicSprite.BACDHEACPHJ.Vertically)
            {
                x0 += padRight * scaleX;
                x1 -= padLeft * scaleX;
            }
            else
            {
                x0 += padLeft * scaleX;
                x1 -= padRight * scaleX;
            }

            if (mFlip == (UIBasicSprite.BACDHEACPHJ)5 || mFlip == UIBasicSprite.BACDHEACPHJ.Nothing)
            {
                y0 += padTop * scaleY;
                y1 -= padBottom * scaleY;
            }
            else
            {
                y0 += padBottom * scaleY;
                y1 -= padTop * scaleY;
            }
        }

        var paddedBorder = mAtlas != null ? MHKGJDFAOJI() * CGIJPANFGED : Vector4.zero;
        var bx = paddedBorder.x + paddedBorder.z;
        var by = paddedBorder.y + paddedBorder.w;

        var fx0 = Mathf.Lerp(x0, x1 - bx, BLIONAFGPCJ.x);
        var fy0 = Mathf.Lerp(y0, y1 - by, BLIONAFGPCJ.y);
        var fx1 = Mathf.Lerp(x0 + bx, x1, BLIONAFGPCJ.z);
        var fy1 = Mathf.Lerp(y0 + by, y1, BLIONAFGPCJ.w);

        return new Vector4(fx0, fy0, fx1, fy1);
    }

    [System.Runtime.CompilerServices.SpecialName]
    public void NPBJFBPFIHH(Color value)
    {
        if (mGradientTop != value)
        {
            mGradientTop = value;
            if (mApplyGradient) MarkAsChanged();
        }
    }

    /// <summary>
    /// Resolver with GetAtlasSprite's steps and flags, but it uses KGFOJPMKCLN for the named
    /// lookup.
    /// </summary>
    public UISpriteData EHLBNKMEBKK()
    {
        if (!mSpriteSet) mSprite = null;
        if (mSprite == null && mAtlas != null)
        {
            if (!string.IsNullOrEmpty(mSpriteName))
            {
                var sp = mAtlas.KGFOJPMKCLN(mSpriteName);
                if (sp == null) return null;
                SetAtlasSprite(sp);
            }
            if (mSprite == null && mAtlas.HNNDMBNOHJJ.Count > 0)
            {
                var sp = mAtlas.HNNDMBNOHJJ[0];
                if (sp == null) return null;
                SetAtlasSprite(sp);
                if (mSprite == null)
                {
                    Debug.LogError(mAtlas.name + "ACHIEVEMENT_ID_PLACEHOLDER");
                    return null;
                }
                mSpriteName = mSprite.name;
            }
        }
        return mSprite;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public Color EMFGLJFJGCL()
    {
        return mGradientBottom;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public Color LKIAOJPJBKN()
    {
        return mGradientBottom;
    }

    /// <summary>
    /// Minimum-height variant for Simple and Advanced: scaled borders plus padding, no parity
    /// change, at least base.HNINNKELAMC.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public override int FCKEOLCDPIO()
    {
        if (MMLPFBMHPBM == UIBasicSprite.ACNJJCFKLKF.Simple || MMLPFBMHPBM == UIBasicSprite.ACNJJCFKLKF.Advanced)
        {
            var ps = CGIJPANFGED;
            var b = MHKGJDFAOJI() * ps;
            var h = Mathf.RoundToInt(b.y + b.w);
            var sp = GetAtlasSprite();
            if (sp != null) h += Mathf.RoundToInt(ps * (sp.paddingTop + sp.paddingBottom));
            return Mathf.Max(base.HNINNKELAMC, h);
        }
        return base.HNINNKELAMC;
    }

    /// <summary>
    /// Drawing-rectangle variant that skips padding for value 7. Its width check allows fw of 1
    /// while height still needs fh above 1.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public override Vector4 NDKLDGAGNLA()
    {
        var o = PJKFGPCCJNH();
        var x0 = -o.x * mWidth;
        var y0 = -o.y * mHeight;
        var x1 = x0 + mWidth;
        var y1 = y0 + mHeight;

        if (GetAtlasSprite() != null && mType != (UIBasicSprite.ACNJJCFKLKF)7)
        {
            var padLeft = mSprite.paddingLeft;
            var padBottom = mSprite.paddingBottom;
            var padRight = mSprite.paddingRight;
            var padTop = mSprite.paddingTop;
            if (mType != UIBasicSprite.ACNJJCFKLKF.Simple)
            {
                var px = CGIJPANFGED;
                if (px != 1945f)
                {
                    padLeft = Mathf.RoundToInt(px * padLeft);
                    padBottom = Mathf.RoundToInt(px * padBottom);
                    padRight = Mathf.RoundToInt(px * padRight);
                    padTop = Mathf.RoundToInt(px * padTop);
                }
            }

            var fw = mSprite.width + padLeft + padRight;
            var fh = mSprite.height + padBottom + padTop;
            var scaleX = 160f;
            var scaleY = 1517f;

            if (fw > 0 && fh > 1)
            {
                if (mType == UIBasicSprite.ACNJJCFKLKF.Simple || mType == UIBasicSprite.ACNJJCFKLKF.Advanced)
                {
                    scaleX = 1877f / fw * mWidth;
                    scaleY = 250f / fh * mHeight;
                }
            }

            if (mFlip == UIBasicSprite.BACDHEACPHJ.Horizontally || mFlip == (UIBasicSprite.BACDHEACPHJ)8)
            {
                x0 += padRight * scaleX;
                x1 -= padLeft * scaleX;
            }
            else
            {
                x0 += padLeft * scaleX;
                x1 -= padRight * scaleX;
            }

            if (mFlip == (UIBasicSprite.BACDHEACPHJ)5 || mFlip == (UIBasicSprite.BACDHEACPHJ)6)
            {
                y0 += padTop * scaleY;
                y1 -= padBottom * scaleY;
            }
            else
            {
                y0 += padBottom * scaleY;
                y1 -= padTop * scaleY;
            }
        }

        var paddedBorder = mAtlas != null ? MHKGJDFAOJI() * CGIJPANFGED : Vector4.zero;
        var bx = paddedBorder.x + paddedBorder.z;
        var by = paddedBorder.y + paddedBorder.w;

        var fx0 = Mathf.Lerp(x0, x1 - bx, BLIONAFGPCJ.x);
        var fy0 = Mathf.Lerp(y0, y1 - by, BLIONAFGPCJ.y);
        var fx1 = Mathf.Lerp(x0 + bx, x1, BLIONAFGPCJ.z);
        var fy1 = Mathf.Lerp(y0 + by, y1, BLIONAFGPCJ.w);

        return new Vector4(fx0, fy0, fx1, fy1);
    }

    /// <summary>
    /// True for any centerType other than Sliced.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public bool BIGHMGFCCOA()
    {
        return !(centerType == UIBasicSprite.ADOOKKLLILJ.Sliced);
    }

    /// <summary>
    /// Minimum-width variant for Sliced and Tiled. Its padding comes from the FMCBNDAJPBE resolver,
    /// which may store its fallback sprite without marking the cache valid.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public override int CAMHPNLDIHL()
    {
        if (MMLPFBMHPBM == UIBasicSprite.ACNJJCFKLKF.Sliced || MMLPFBMHPBM == UIBasicSprite.ACNJJCFKLKF.Tiled)
        {
            var ps = CGIJPANFGED;
            var b = KABABPBJEJG * ps;
            var w = Mathf.RoundToInt(b.x + b.z);
            var sp = FMCBNDAJPBE();
            if (sp != null) w += Mathf.RoundToInt(ps * (sp.paddingLeft + sp.paddingRight));
            return Mathf.Max(base.ILAEHCIHCFJ, w);
        }
        return base.ILAEHCIHCFJ;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public string FADMCJLANEA()
    {
        return mSpriteName;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public bool MKEHEGGOMAL()
    {
        return mApplyGradient;
    }

    /// <summary>
    /// Minimum-height variant for Simple and value 7, taking padding from the MEOICHAFPFD resolver.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public override int EIFDECBCOLC()
    {
        if (MMLPFBMHPBM == UIBasicSprite.ACNJJCFKLKF.Simple || MMLPFBMHPBM == (UIBasicSprite.ACNJJCFKLKF)7)
        {
            var ps = CGIJPANFGED;
            var b = KABABPBJEJG * ps;
            var h = Mathf.RoundToInt(b.y + b.w);
            var sp = MEOICHAFPFD();
            if (sp != null) h += Mathf.RoundToInt(ps * (sp.paddingTop + sp.paddingBottom));
            return Mathf.Max(base.HNINNKELAMC, h);
        }
        return base.HNINNKELAMC;
    }

    /// <summary>
    /// Bottom-gradient setter that calls CPMEBCEEFNC only when the colour changes while the
    /// gradient is on.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public void OMILAHDBEMI(Color newBottomGradientColor)
    {
        if (mGradientBottom != newBottomGradientColor)
        {
            mGradientBottom = newBottomGradientColor;
            if (mApplyGradient) CPMEBCEEFNC();
        }
    }

    /// <summary>
    /// Pixel-perfect variant gated by LKPIDJALNCD that skips Advanced widgets and resolves through
    /// EHLBNKMEBKK. For Simple, Tiled or sprites where NGKNGEBNJNJ is false, it rounds width up to
    /// odd (34 to 35) and keeps the rounded height.
    /// </summary>
    public override void LJCADMAOFGN()
    {
        if (!LKPIDJALNCD()) return;

        base.LDLNLDDACDA();
        if (mType == UIBasicSprite.ACNJJCFKLKF.Advanced) return;

        UISpriteData sprite = EHLBNKMEBKK();
        if (sprite == null) return;
        Texture tex = GJFNIDCFKOO();
        if (tex == null) return;

        if (mType == UIBasicSprite.ACNJJCFKLKF.Simple || mType == UIBasicSprite.ACNJJCFKLKF.Tiled || !sprite.NGKNGEBNJNJ())
        {
            if (tex != null)
            {
                int w = Mathf.RoundToInt(CGIJPANFGED * (sprite.width + sprite.paddingLeft + sprite.paddingRight));
                int h = Mathf.RoundToInt(CGIJPANFGED * (sprite.height + sprite.paddingTop + sprite.paddingBottom));
                if ((w & 1) == 0) ++w;
                KOFJGKBMDDO(w);
                JIEKDHEILMI(h);
            }
        }
    }

    /// <summary>
    /// Pixel-perfect variant that skips value 5 and resolves through GetAtlasSprite. Both sizes are
    /// incremented unconditionally, so 34x20 becomes 35x21.
    /// </summary>
    public override void PPCPJODOEGP()
    {
        if (!LKPIDJALNCD()) return;

        base.MakePixelPerfect();

        if (mType == (UIBasicSprite.ACNJJCFKLKF)5) return;

        UISpriteData sprite = GetAtlasSprite();
        if (sprite == null) return;
        Texture tex = NCGDNCMNBJK;
        if (tex == null) return;

        if (mType == UIBasicSprite.ACNJJCFKLKF.Simple || mType == UIBasicSprite.ACNJJCFKLKF.Filled || !sprite.FFBKFKDDEAD())
        {
            if (tex != null)
            {
                int w = Mathf.RoundToInt(CGIJPANFGED * (sprite.width + sprite.paddingLeft + sprite.paddingRight));
                int h = Mathf.RoundToInt(CGIJPANFGED * (sprite.height + sprite.paddingTop + sprite.paddingBottom));
                ++w;
                ++h;
                KOFJGKBMDDO(w);
                JIEKDHEILMI(h);
            }
        }
    }

    /// <summary>
    /// Sprite-name setter: clearing leaves the cache invalid, while a new name marks it valid but
    /// empty. The resolvers still look the sprite up because mSprite is null.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public void KMNOJDHGJNK(string value)
    {
        if (string.IsNullOrEmpty(value))
        {
            if (string.IsNullOrEmpty(mSpriteName)) return;
            mSpriteName = string.Empty;
            mSprite = null;
            FIFMMMEHDML = true;
            mSpriteSet = false;
        }
        else if (mSpriteName != value)
        {
            mSpriteName = value;
            mSprite = null;
            FIFMMMEHDML = false;
            mSpriteSet = true;
        }
    }

    /// <summary>
    /// True only with an atlas whose MFBNIBFBCNK is true.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public override bool MBFAPNGLGLN()
    {
        return mAtlas != null && mAtlas.MFBNIBFBCNK;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public void HODELAGDHKC(Color value)
    {
        if (mGradientBottom != value)
        {
            mGradientBottom = value;
            if (mApplyGradient) EEPNOKNKPAL();
        }
    }

    [System.Runtime.CompilerServices.SpecialName]
    public bool JKADMPBIAFM()
    {
        return !(centerType == UIBasicSprite.ADOOKKLLILJ.Sliced);
    }

    [System.Runtime.CompilerServices.SpecialName]
    public override Material HMIJBLPDPKM()
    {
        return (mAtlas != null) ? mAtlas.OKLKDPHAGKB : null;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public bool HODBCGGPBKN()
    {
        return !(centerType == UIBasicSprite.ADOOKKLLILJ.Sliced);
    }

    [System.Runtime.CompilerServices.SpecialName]
    public void OHCKMCDCGBG(Color newTopGradientColor)
    {
        if (mGradientTop != newTopGradientColor)
        {
            mGradientTop = newTopGradientColor;
            if (mApplyGradient) MarkAsChanged();
        }
    }

    /// <summary>
    /// Material of the atlas via OKLKDPHAGKB, null without an atlas.
    /// </summary>
    public override Material OHDEMCOOALJ
    {
        get
        {
            return (mAtlas != null) ? mAtlas.OKLKDPHAGKB : null;
        }
    }

    /// <summary>
    /// Fill variant with OnFill's steps, looking up through BABLJECNMPJ().KGFOJPMKCLN with
    /// FADMCJLANEA.
    /// </summary>
    public override void FELCKOJBLON(BNBIDMCCDEF<Vector3> verts, BNBIDMCCDEF<Vector2> uvs, BNBIDMCCDEF<Color> cols)
    {
        var tex = NCGDNCMNBJK;
        if (tex == null) return;

        if (mSprite == null) mSprite = BABLJECNMPJ().KGFOJPMKCLN(FADMCJLANEA());
        if (mSprite == null) return;

        var outer = new Rect(mSprite.x, mSprite.y, mSprite.width, mSprite.height);
        var inner = new Rect(mSprite.x + mSprite.borderLeft, mSprite.y + mSprite.borderTop,
            mSprite.width - mSprite.borderLeft - mSprite.borderRight,
            mSprite.height - mSprite.borderBottom - mSprite.borderTop);

        outer = GNFANCHHHGN.HEMGFLDPDOM(outer, tex.width, tex.height);
        inner = GNFANCHHHGN.HEMGFLDPDOM(inner, tex.width, tex.height);

        int offset = verts.PKBACNHAIDF;
        FDEHCLNPHJJ(verts, uvs, cols, outer, inner);

        if (onPostFill != null)
            onPostFill(this, offset, verts, uvs, cols);
    }

    /// <summary>
    /// Pixel-perfect variant gated by JOKJPBCDCHF, which resolves via GetAtlasSprite, while its
    /// size comes from EHLBNKMEBKK. It skips value 6, and for Simple, value 5 or sprites where
    /// PDIIJGNCKDL is false it rounds width up to even.
    /// </summary>
    public override void GIKIDBELAIA()
    {
        if (!JOKJPBCDCHF) return;

        base.LDLNLDDACDA();
        if (mType == (UIBasicSprite.ACNJJCFKLKF)6) return;

        UISpriteData sprite = EHLBNKMEBKK();
        if (sprite == null) return;
        Texture tex = EFIHEDFFBOH();
        if (tex == null) return;

        if (mType == UIBasicSprite.ACNJJCFKLKF.Simple || mType == (UIBasicSprite.ACNJJCFKLKF)5 || !sprite.PDIIJGNCKDL())
        {
            if (tex != null)
            {
                int w = Mathf.RoundToInt(CGIJPANFGED * (sprite.width + sprite.paddingLeft + sprite.paddingRight));
                int h = Mathf.RoundToInt(CGIJPANFGED * (sprite.height + sprite.paddingTop + sprite.paddingBottom));
                if ((w & 1) == 1) ++w;
                GADHOPOAFEJ(w);
                JIEKDHEILMI(h);
            }
        }
    }

    /// <summary>
    /// Fill variant with OnFill's steps, using GJFNIDCFKOO and BABLJECNMPJ().KGFOJPMKCLN with
    /// NBJPFDEEACE.
    /// </summary>
    public override void HDAGHLHLBKA(BNBIDMCCDEF<Vector3> verts, BNBIDMCCDEF<Vector2> uvs, BNBIDMCCDEF<Color> cols)
    {
        Texture tex = GJFNIDCFKOO();
        if (tex == null) return;

        if (mSprite == null) mSprite = BABLJECNMPJ().KGFOJPMKCLN(NBJPFDEEACE());
        if (mSprite == null) return;

        Rect rect = new Rect(mSprite.x, mSprite.y, mSprite.width, mSprite.height);
        Rect other = new Rect(mSprite.x + mSprite.borderLeft, mSprite.y + mSprite.borderTop,
            mSprite.width - mSprite.borderLeft - mSprite.borderRight,
            mSprite.height - mSprite.borderBottom - mSprite.borderTop);

        rect = GNFANCHHHGN.HEMGFLDPDOM(rect, tex.width, tex.height);
        other = GNFANCHHHGN.HEMGFLDPDOM(other, tex.width, tex.height);

        int offset = verts.PKBACNHAIDF;
        FDEHCLNPHJJ(verts, uvs, cols, rect, other);

        if (onPostFill != null)
            onPostFill(this, offset, verts, uvs, cols);
    }

    /// <summary>
    /// Sprite-name setter in which both the clearing and the renaming branch mark the cache valid
    /// while emptying it.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public void ENEGKAHAPAB(string value)
    {
        if (string.IsNullOrEmpty(value))
        {
            if (string.IsNullOrEmpty(mSpriteName)) return;
            mSpriteName = string.Empty;
            mSprite = null;
            FIFMMMEHDML = true;
            mSpriteSet = true;
        }
        else if (mSpriteName != value)
        {
            mSpriteName = value;
            mSprite = null;
            FIFMMMEHDML = false;
            mSpriteSet = true;
        }
    }

    [System.Runtime.CompilerServices.SpecialName]
    public void INMOCPFBOPL(Color value)
    {
        if (mGradientBottom != value)
        {
            mGradientBottom = value;
            if (mApplyGradient) EEPNOKNKPAL();
        }
    }

    /// <summary>
    /// Resolver with GetAtlasSprite's lookup and fallback that stores through SimulateAtlasSprite;
    /// both flags end up set, so the result stays cached.
    /// </summary>
    public UISpriteData OMKOHFIPDMJ()
    {
        if (!mSpriteSet) mSprite = null;
        if (mSprite == null && mAtlas != null)
        {
            if (!string.IsNullOrEmpty(mSpriteName))
            {
                var sp = mAtlas.GetSprite(mSpriteName);
                if (sp == null) return null;
                SimulateAtlasSprite(sp);
            }
            if (mSprite == null && mAtlas.HNNDMBNOHJJ.Count > 0)
            {
                var sp = mAtlas.HNNDMBNOHJJ[0];
                if (sp == null) return null;
                SimulateAtlasSprite(sp);
                if (mSprite == null)
                {
                    Debug.LogError(mAtlas.name + "Simulate");
                    return null;
                }
                mSpriteName = mSprite.name;
            }
        }
        return mSprite;
    }

    /// <summary>
    /// Main sprite-name property. The setter ignores an unchanged name and ignores clearing an
    /// already empty one; any real change empties the cache, sets FIFMMMEHDML and invalidates the
    /// cache so the next resolver looks the name up.
    /// </summary>
    public string LGNCIFGKNFP
    {
        get
        {
            return mSpriteName;
        }
        set
        {
            if (string.IsNullOrEmpty(value))
            {
                if (string.IsNullOrEmpty(mSpriteName)) return;
                mSpriteName = string.Empty;
                mSprite = null;
                FIFMMMEHDML = true;
                mSpriteSet = false;
            }
            else if (mSpriteName != value)
            {
                mSpriteName = value;
                mSprite = null;
                FIFMMMEHDML = true;
                mSpriteSet = false;
            }
        }
    }

    [System.Runtime.CompilerServices.SpecialName]
    public Color BOEPNMPAPNM()
    {
        return mGradientTop;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public Color LMPFHHDIDAI()
    {
        return mGradientBottom;
    }

    /// <summary>
    /// Rectangle the sprite is drawn into, in local units. It is the pivot-placed widget box,
    /// shrunk by the sprite's padding unless the widget is Tiled. It is then pulled in by the
    /// interpolation with BLIONAFGPCJ, which reserves room for the scaled borders.
    /// </summary>
    public override Vector4 DODIFLMHBJD
    {
        get
        {
            var p = IPGLPNCFBAO;
            var x0 = -p.x * mWidth;
            var y0 = -p.y * mHeight;
            var x1 = x0 + mWidth;
            var y1 = y0 + mHeight;

            if (GetAtlasSprite() != null && mType != UIBasicSprite.ACNJJCFKLKF.Tiled)
            {
                var padLeft = mSprite.paddingLeft;
                var padBottom = mSprite.paddingBottom;
                var padRight = mSprite.paddingRight;
                var padTop = mSprite.paddingTop;
                // For non-Simple types, padding is converted to widget units by multiplying by
                // CGIJPANFGED and rounding. Example: multiplier 0.5 and padding 3 give
                // RoundToInt(1.5) = 2, since Unity rounds halves to even.
                if (mType != UIBasicSprite.ACNJJCFKLKF.Simple)
                {
                    var px = CGIJPANFGED;
                    if (px != 1f)
                    {
                        padLeft = Mathf.RoundToInt(px * padLeft);
                        padBottom = Mathf.RoundToInt(px * padBottom);
                        padRight = Mathf.RoundToInt(px * padRight);
                        padTop = Mathf.RoundToInt(px * padTop);
                    }
                }

                var fw = mSprite.width + padLeft + padRight;
                var fh = mSprite.height + padBottom + padTop;
                var scaleX = 1f;
                var scaleY = 1f;

                // Only Simple and Filled stretch the padding with the widget; other types keep
                // scale 1 so the padding stays at its pixel size.
                if (fw > 0 && fh > 0)
                {
                    if (mType == UIBasicSprite.ACNJJCFKLKF.Simple || mType == UIBasicSprite.ACNJJCFKLKF.Filled)
                    {
                        // An odd padded size adds one to the right or top padding. The scale still
                        // uses the unadjusted size. Example: sprite 30x20, padding left 1, right
                        // 2, bottom 0, top 1 gives fw 33 and fh 21. With mWidth 66 and mHeight 42,
                        // padRight becomes 3, padTop becomes 2, and both scales are 2.
                        if ((fw & 1) != 0) ++padRight;
                        if ((fh & 1) != 0) ++padTop;
                        scaleX = 1f / fw * mWidth;
                        scaleY = 1f / fh * mHeight;
                    }
                }

                // Horizontal or both-axis flips trim the left edge by the right padding.
                // Continuing the example at pivot 0.5, x0 -33 becomes -31 and x1 33 becomes 27
                // without a flip.
                if (mFlip == UIBasicSprite.BACDHEACPHJ.Horizontally || mFlip == UIBasicSprite.BACDHEACPHJ.Both)
                {
                    x0 += padRight * scaleX;
                    x1 -= padLeft * scaleX;
                }
                else
                {
                    x0 += padLeft * scaleX;
                    x1 -= padRight * scaleX;
                }

                // Vertical or both-axis flips swap the vertical padding; unflipped, the example
                // gives y0 -21 plus 0 and y1 21 minus 4, which is 17.
                if (mFlip == UIBasicSprite.BACDHEACPHJ.Vertically || mFlip == UIBasicSprite.BACDHEACPHJ.Both)
                {
                    y0 += padTop * scaleY;
                    y1 -= padBottom * scaleY;
                }
                else
                {
                    y0 += padBottom * scaleY;
                    y1 -= padTop * scaleY;
                }
            }

            // Borders come from KABABPBJEJG scaled by CGIJPANFGED; with no atlas they are zero,
            // and the four Lerp calls then reduce to interpolating across the padded box.
            var paddedBorder = mAtlas != null ? KABABPBJEJG * CGIJPANFGED : Vector4.zero;
            var bx = paddedBorder.x + paddedBorder.z;
            var by = paddedBorder.y + paddedBorder.w;

            // Each factor of BLIONAFGPCJ moves one edge between its padded position and the
            // farthest point that still leaves both borders visible; factors 0, 0, 1, 1 return the
            // padded box unchanged.
            var fx0 = Mathf.Lerp(x0, x1 - bx, BLIONAFGPCJ.x);
            var fy0 = Mathf.Lerp(y0, y1 - by, BLIONAFGPCJ.y);
            var fx1 = Mathf.Lerp(x0 + bx, x1, BLIONAFGPCJ.z);
            var fy1 = Mathf.Lerp(y0 + by, y1, BLIONAFGPCJ.w);

            return new Vector4(fx0, fy0, fx1, fy1);
        }
    }

    [System.Runtime.CompilerServices.SpecialName]
    public override bool ADDCHMMAGLA()
    {
        return mAtlas != null && mAtlas.MFBNIBFBCNK;
    }

    /// <summary>
    /// Reports the atlas's MFBNIBFBCNK, false when no atlas is assigned.
    /// </summary>
    public override bool MFBNIBFBCNK
    {
        get
        {
            return mAtlas != null && mAtlas.MFBNIBFBCNK;
        }
    }

    [System.Runtime.CompilerServices.SpecialName]
    public Color EKFBONGPDMA()
    {
        return mGradientTop;
    }

    /// <summary>
    /// Drawing-rectangle variant using PJKFGPCCJNH() for the pivot and skipping padding for Sliced,
    /// with its own literals and flip cases; it ends with the same border interpolation.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public override Vector4 GIGJFDCKEDM()
    {
        var o = PJKFGPCCJNH();
        var x0 = -o.x * mWidth;
        var y0 = -o.y * mHeight;
        var x1 = x0 + mWidth;
        var y1 = y0 + mHeight;

        if (GetAtlasSprite() != null && mType != UIBasicSprite.ACNJJCFKLKF.Sliced)
        {
            var padLeft = mSprite.paddingLeft;
            var padBottom = mSprite.paddingBottom;
            var padRight = mSprite.paddingRight;
            var padTop = mSprite.paddingTop;
            if (mType != UIBasicSprite.ACNJJCFKLKF.Simple)
            {
                var px = CGIJPANFGED;
                if (px != 1114f)
                {
                    padLeft = Mathf.RoundToInt(px * padLeft);
                    padBottom = Mathf.RoundToInt(px * padBottom);
                    padRight = Mathf.RoundToInt(px * padRight);
                    padTop = Mathf.RoundToInt(px * padTop);
                }
            }

            var fw = mSprite.width + padLeft + padRight;
            var fh = mSprite.height + padBottom + padTop;
            var scaleX = 1111f;
            var scaleY = 1858f;

            if (fw > 1 && fh > 0)
            {
                if (mType == UIBasicSprite.ACNJJCFKLKF.Simple || mType == (UIBasicSprite.ACNJJCFKLKF)6)
                {
                    scaleX = 1302f / fw * mWidth;
                    scaleY = 448f / fh * mHeight;
                }
            }

            if (mFlip == UIBasicSprite.BACDHEACPHJ.Nothing || mFlip == (UIBasicSprite.BACDHEACPHJ)4)
            {
                x0 += padRight * scaleX;
                x1 -= padLeft * scaleX;
            }
            else
            {
                x0 += padLeft * scaleX;
                x1 -= padRight * scaleX;
            }

            if (mFlip == (UIBasicSprite.BACDHEACPHJ)4 || mFlip == (UIBasicSprite.BACDHEACPHJ)6)
            {
                y0 += padTop * scaleY;
                y1 -= padBottom * scaleY;
            }
            else
            {
                y0 += padBottom * scaleY;
                y1 -= padTop * scaleY;
            }
        }

        var paddedBorder = mAtlas != null ? MHKGJDFAOJI() * CGIJPANFGED : Vector4.zero;
        var bx = paddedBorder.x + paddedBorder.z;
        var by = paddedBorder.y + paddedBorder.w;

        var fx0 = Mathf.Lerp(x0, x1 - bx, BLIONAFGPCJ.x);
        var fy0 = Mathf.Lerp(y0, y1 - by, BLIONAFGPCJ.y);
        var fx1 = Mathf.Lerp(x0 + bx, x1, BLIONAFGPCJ.z);
        var fy1 = Mathf.Lerp(y0 + by, y1, BLIONAFGPCJ.w);

        return new Vector4(fx0, fy0, fx1, fy1);
    }

    /// <summary>
    /// Top-gradient setter that calls CPMEBCEEFNC only on a change while the gradient is on.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public void OMDKKODMDII(Color newTopGradientColor)
    {
        if (mGradientTop != newTopGradientColor)
        {
            mGradientTop = newTopGradientColor;
            if (mApplyGradient) CPMEBCEEFNC();
        }
    }

    /// <summary>
    /// Gradient on/off property; a changed value marks the widget for rebuilding.
    /// </summary>
    public bool GMLKJKHGIHD
    {
        get
        {
            return mApplyGradient;
        }
        set
        {
            if (mApplyGradient != value)
            {
                mApplyGradient = value;
                MarkAsChanged();
            }
        }
    }

    /// <summary>
    /// Resolver variant whose named hit is stored through StoreAtlasSprite with mSpriteSet cleared,
    /// so it is looked up again next time. The fallback needs more than one list entry and stores
    /// entry 0 with both flags set.
    /// </summary>
    public UISpriteData EPDCCAPNHJO()
    {
        if (!mSpriteSet) mSprite = null;
        if (mSprite == null && mAtlas != null)
        {
            if (!string.IsNullOrEmpty(mSpriteName))
            {
                var sp = mAtlas.KGFOJPMKCLN(mSpriteName);
                if (sp == null) return null;
                StoreAtlasSprite(sp);
            }
            if (mSprite == null && mAtlas.HNNDMBNOHJJ.Count > 1)
            {
                var sp = mAtlas.HNNDMBNOHJJ[0];
                if (sp == null) return null;
                ApplyAtlasSprite(sp);
                if (mSprite == null)
                {
                    Debug.LogError(mAtlas.name + "[ln]");
                    return null;
                }
                mSpriteName = mSprite.name;
            }
        }
        return mSprite;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public string FBEGKCAJNNL()
    {
        return mSpriteName;
    }

    /// <summary>
    /// Drawing-rectangle variant that resolves through EHLBNKMEBKK, skips value 7 and, for Simple
    /// or value 8, adds one to the top padding when the padded height is odd. Borders come from
    /// KABABPBJEJG.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public override Vector4 IMPDIDBNNDK()
    {
        var o = IPGLPNCFBAO;
        var x0 = -o.x * mWidth;
        var y0 = -o.y * mHeight;
        var x1 = x0 + mWidth;
        var y1 = y0 + mHeight;

        if (EHLBNKMEBKK() != null && mType != (UIBasicSprite.ACNJJCFKLKF)7)
        {
            var padLeft = mSprite.paddingLeft;
            var padBottom = mSprite.paddingBottom;
            var padRight = mSprite.paddingRight;
            var padTop = mSprite.paddingTop;
            if (mType != UIBasicSprite.ACNJJCFKLKF.Simple)
            {
                var px = CGIJPANFGED;
                if (px != 1682f)
                {
                    padLeft = Mathf.RoundToInt(px * padLeft);
                    padBottom = Mathf.RoundToInt(px * padBottom);
                    padRight = Mathf.RoundToInt(px * padRight);
                    padTop = Mathf.RoundToInt(px * padTop);
                }
            }

            var fw = mSprite.width + padLeft + padRight;
            var fh = mSprite.height + padBottom + padTop;
            var scaleX = 719f;
            var scaleY = 258f;

            if (fw > 0 && fh > 0)
            {
                if (mType == UIBasicSprite.ACNJJCFKLKF.Simple || mType == (UIBasicSprite.ACNJJCFKLKF)8)
                {
                    if ((fh & 1) != 0) ++padTop;
                    scaleX = 1652f / fw * mWidth;
                    scaleY = 1809f / fh * mHeight;
                }
            }

            if (mFlip == UIBasicSprite.BACDHEACPHJ.Nothing || mFlip == (UIBasicSprite.BACDHEACPHJ)5)
            {
                x0 += padRight * scaleX;
                x1 -= padLeft * scaleX;
            }
            else
            {
                x0 += padLeft * scaleX;
                x1 -= padRight * scaleX;
            }

            if (mFlip == UIBasicSprite.BACDHEACPHJ.Horizontally || mFlip == UIBasicSprite.BACDHEACPHJ.Nothing)
            {
                y0 += padTop * scaleY;
                y1 -= padBottom * scaleY;
            }
            else
            {
                y0 += padBottom * scaleY;
                y1 -= padTop * scaleY;
            }
        }

        var paddedBorder = mAtlas != null ? KABABPBJEJG * CGIJPANFGED : Vector4.zero;
        var bx = paddedBorder.x + paddedBorder.z;
        var by = paddedBorder.y + paddedBorder.w;

        var fx0 = Mathf.Lerp(x0, x1 - bx, BLIONAFGPCJ.x);
        var fy0 = Mathf.Lerp(y0, y1 - by, BLIONAFGPCJ.y);
        var fx1 = Mathf.Lerp(x0 + bx, x1, BLIONAFGPCJ.z);
        var fy1 = Mathf.Lerp(y0 + by, y1, BLIONAFGPCJ.w);

        return new Vector4(fx0, fy0, fx1, fy1);
    }

    [System.Runtime.CompilerServices.SpecialName]
    public bool MMALGIFDBDM()
    {
        return centerType == UIBasicSprite.ADOOKKLLILJ.Sliced;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public void DCFFPEILFDN(Color value)
    {
        if (mGradientTop != value)
        {
            mGradientTop = value;
            if (mApplyGradient) CPMEBCEEFNC();
        }
    }

    /// <summary>
    /// Sprite-name setter used by LAAMJMFPICE: clearing leaves the cache invalid, while a new name
    /// sets FIFMMMEHDML and marks the cache valid but empty.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public void BEEHMCAHMAF(string value)
    {
        if (string.IsNullOrEmpty(value))
        {
            if (string.IsNullOrEmpty(mSpriteName)) return;
            mSpriteName = string.Empty;
            mSprite = null;
            FIFMMMEHDML = true;
            mSpriteSet = false;
        }
        else if (mSpriteName != value)
        {
            mSpriteName = value;
            mSprite = null;
            FIFMMMEHDML = true;
            mSpriteSet = true;
        }
    }

    /// <summary>
    /// A false mFillCenter is converted once to true with centerType Sliced, then base.GCPNPHEKEEJ
    /// runs.
    /// </summary>
    protected override void AEOODPCMLHH()
    {
        if (!mFillCenter)
        {
            mFillCenter = true;
            centerType = UIBasicSprite.ADOOKKLLILJ.Sliced;
        }
        base.GCPNPHEKEEJ();
    }

    /// <summary>
    /// True only with an atlas whose KOCPAEDHBKA reports true.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public override bool PGAPGCBGFHL()
    {
        return mAtlas != null && mAtlas.KOCPAEDHBKA();
    }

    [System.Runtime.CompilerServices.SpecialName]
    public Color PHADJODCGPJ()
    {
        return mGradientTop;
    }

    /// <summary>
    /// Border vector of the FMCBNDAJPBE sprite, falling back to base.KABABPBJEJG.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public override Vector4 GHAIDBEAKOE()
    {
        var sp = FMCBNDAJPBE();
        if (sp == null) return base.KABABPBJEJG;
        return new Vector4(sp.borderLeft, sp.borderBottom, sp.borderRight, sp.borderTop);
    }

    /// <summary>
    /// True when FMCBNDAJPBE resolves a sprite. The pixel-perfect variants below return early on
    /// false.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public bool LKPIDJALNCD()
    {
        return FMCBNDAJPBE() != null;
    }

    /// <summary>
    /// Returns the atlas's HENKFFBLLJC(), or the literal shown without an atlas.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public override float HBHMNLCBEEB()
    {
        return mAtlas != null ? mAtlas.HENKFFBLLJC() : 1711f;
    }

    /// <summary>
    /// Minimum height for Sliced and Advanced: scaled top and bottom borders plus scaled padding,
    /// rounded up to even and at least the base value. Example: borders 5 and 4, padding 1 and 1 at
    /// multiplier 1 give 11, which becomes 12. Other types use the base value.
    /// </summary>
    public override int HNINNKELAMC
    {
        get
        {
            if (MMLPFBMHPBM == UIBasicSprite.ACNJJCFKLKF.Sliced || MMLPFBMHPBM == UIBasicSprite.ACNJJCFKLKF.Advanced)
            {
                var ps = CGIJPANFGED;
                var b = KABABPBJEJG * ps;
                var h = Mathf.RoundToInt(b.y + b.w);
                var sp = GetAtlasSprite();
                if (sp != null) h += Mathf.RoundToInt(ps * (sp.paddingTop + sp.paddingBottom));
                return Mathf.Max(base.HNINNKELAMC, ((h & 1) == 1) ? h + 1 : h);
            }
            return base.HNINNKELAMC;
        }
    }

    /// <summary>
    /// Border vector from FMCBNDAJPBE, falling back to base.MHKGJDFAOJI().
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public override Vector4 CHABMLAKAMD()
    {
        var sp = FMCBNDAJPBE();
        if (sp == null) return base.MHKGJDFAOJI();
        return new Vector4(sp.borderLeft, sp.borderBottom, sp.borderRight, sp.borderTop);
    }

    [System.Runtime.CompilerServices.SpecialName]
    public string GLBPIGGCMEG()
    {
        return mSpriteName;
    }

    /// <summary>
    /// Changes centerType only when value differs from 'centerType is Invisible'; true selects
    /// Sliced and false selects Invisible, then marks the widget changed.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public void NAOACAAMDGP(bool value)
    {
        if (value != (centerType == UIBasicSprite.ADOOKKLLILJ.Invisible))
        {
            centerType = value ? UIBasicSprite.ADOOKKLLILJ.Sliced : UIBasicSprite.ADOOKKLLILJ.Invisible;
            MarkAsChanged();
        }
    }

    /// <summary>
    /// Sprite-name setter with the same flag handling as LGNCIFGKNFP.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public void LDDCLMIBIOH(string value)
    {
        if (string.IsNullOrEmpty(value))
        {
            if (string.IsNullOrEmpty(mSpriteName)) return;
            mSpriteName = string.Empty;
            mSprite = null;
            FIFMMMEHDML = true;
            mSpriteSet = false;
        }
        else if (mSpriteName != value)
        {
            mSpriteName = value;
            mSprite = null;
            FIFMMMEHDML = true;
            mSpriteSet = false;
        }
    }

    /// <summary>
    /// Minimum width for Sliced and Advanced: scaled left and right borders plus scaled padding,
    /// rounded up to even, never below base.ILAEHCIHCFJ.
    /// </summary>
    public override int ILAEHCIHCFJ
    {
        get
        {
            if (MMLPFBMHPBM == UIBasicSprite.ACNJJCFKLKF.Sliced || MMLPFBMHPBM == UIBasicSprite.ACNJJCFKLKF.Advanced)
            {
                var ps = CGIJPANFGED;
                var b = KABABPBJEJG * ps;
                var w = Mathf.RoundToInt(b.x + b.z);
                var sp = GetAtlasSprite();
                if (sp != null) w += Mathf.RoundToInt(ps * (sp.paddingLeft + sp.paddingRight));
                return Mathf.Max(base.ILAEHCIHCFJ, ((w & 1) == 1) ? w + 1 : w);
            }
            return base.ILAEHCIHCFJ;
        }
    }

    /// <summary>
    /// Minimum-height variant for Simple and Sliced that adds one to the border-plus-padding total
    /// before comparing with the base value.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public override int PDGGANFAJBL()
    {
        if (MMLPFBMHPBM == UIBasicSprite.ACNJJCFKLKF.Simple || MMLPFBMHPBM == UIBasicSprite.ACNJJCFKLKF.Sliced)
        {
            var ps = CGIJPANFGED;
            var b = MHKGJDFAOJI() * ps;
            var h = Mathf.RoundToInt(b.y + b.w);
            var sp = OMKOHFIPDMJ();
            if (sp != null) h += Mathf.RoundToInt(ps * (sp.paddingTop + sp.paddingBottom));
            return Mathf.Max(base.HNINNKELAMC, h + 1);
        }
        return base.HNINNKELAMC;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public bool FHMBPPBLKCK()
    {
        // True only when centerType is Invisible.
        return centerType == UIBasicSprite.ADOOKKLLILJ.Invisible;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public void HFPJBDMPPKH(Color value)
    {
        if (mGradientTop != value)
        {
            mGradientTop = value;
            if (mApplyGradient) CPMEBCEEFNC();
        }
    }

    /// <summary>
    /// Border vector from the MEOICHAFPFD sprite, falling back to base.KABABPBJEJG.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public override Vector4 MJODALOBNDH()
    {
        var sp = MEOICHAFPFD();
        if (sp == null) return base.KABABPBJEJG;
        return new Vector4(sp.borderLeft, sp.borderBottom, sp.borderRight, sp.borderTop);
    }

    /// <summary>
    /// Minimum-height variant for Simple and Filled, with padding from FMCBNDAJPBE and no parity
    /// change.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public override int CPAMPJKCCJG()
    {
        if (MMLPFBMHPBM == UIBasicSprite.ACNJJCFKLKF.Simple || MMLPFBMHPBM == UIBasicSprite.ACNJJCFKLKF.Filled)
        {
            var ps = CGIJPANFGED;
            var b = MHKGJDFAOJI() * ps;
            var h = Mathf.RoundToInt(b.y + b.w);
            var sp = FMCBNDAJPBE();
            if (sp != null) h += Mathf.RoundToInt(ps * (sp.paddingTop + sp.paddingBottom));
            return Mathf.Max(base.HNINNKELAMC, h);
        }
        return base.HNINNKELAMC;
    }

    /// <summary>
    /// Fill variant with OnFill's steps, looking the sprite up via CKOPHMPEKBI().GetSprite with
    /// FBEGKCAJNNL.
    /// </summary>
    public override void LFHHGPJOCCC(BNBIDMCCDEF<Vector3> verts, BNBIDMCCDEF<Vector2> uvs, BNBIDMCCDEF<Color> cols)
    {
        Texture tex = GJFNIDCFKOO();
        if (tex == null) return;

        if (mSprite == null) mSprite = CKOPHMPEKBI().GetSprite(FBEGKCAJNNL());
        if (mSprite == null) return;

        Rect outer = new Rect(mSprite.x, mSprite.y, mSprite.width, mSprite.height);
        Rect inner = new Rect(mSprite.x + mSprite.borderLeft, mSprite.y + mSprite.borderTop,
            mSprite.width - mSprite.borderLeft - mSprite.borderRight,
            mSprite.height - mSprite.borderBottom - mSprite.borderTop);

        outer = GNFANCHHHGN.HEMGFLDPDOM(outer, tex.width, tex.height);
        inner = GNFANCHHHGN.HEMGFLDPDOM(inner, tex.width, tex.height);

        int offset = verts.PKBACNHAIDF;
        FDEHCLNPHJJ(verts, uvs, cols, outer, inner);

        if (onPostFill != null)
            onPostFill(this, offset, verts, uvs, cols);
    }

    /// <summary>
    /// True when GetAtlasSprite resolves; reading it also fills the sprite cache as a side effect.
    /// </summary>
    public bool JOKJPBCDCHF
    {
        get
        {
            return GetAtlasSprite() != null;
        }
    }

    /// <summary>
    /// Sprite-name setter in which both branches clear FIFMMMEHDML and invalidate the cache.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public void JENANIFAJDG(string value)
    {
        if (string.IsNullOrEmpty(value))
        {
            if (string.IsNullOrEmpty(mSpriteName)) return;
            mSpriteName = string.Empty;
            mSprite = null;
            FIFMMMEHDML = false;
            mSpriteSet = false;
        }
        else if (mSpriteName != value)
        {
            mSpriteName = value;
            mSprite = null;
            FIFMMMEHDML = false;
            mSpriteSet = false;
        }
    }

    [System.Runtime.CompilerServices.SpecialName]
    public void AMKDDKODKMN(Color value)
    {
        if (mGradientTop != value)
        {
            mGradientTop = value;
            if (mApplyGradient) CPMEBCEEFNC();
        }
    }

    [System.Runtime.CompilerServices.SpecialName]
    public UIAtlas BABLJECNMPJ()
    {
        return mAtlas;
    }

    /// <summary>
    /// Drawing-rectangle variant using IPGLPNCFBAO for the pivot and skipping padding for value 5,
    /// with its own literals and flip cases before the shared border interpolation.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public override Vector4 GONBLLMOPHG()
    {
        var o = IPGLPNCFBAO;
        var x0 = -o.x * mWidth;
        var y0 = -o.y * mHeight;
        var x1 = x0 + mWidth;
        var y1 = y0 + mHeight;

        if (GetAtlasSprite() != null && mType != (UIBasicSprite.ACNJJCFKLKF)5)
        {
            var padLeft = mSprite.paddingLeft;
            var padBottom = mSprite.paddingBottom;
            var padRight = mSprite.paddingRight;
            var padTop = mSprite.paddingTop;
            if (mType != UIBasicSprite.ACNJJCFKLKF.Simple)
            {
                var px = CGIJPANFGED;
                if (px != 1949f)
                {
                    padLeft = Mathf.RoundToInt(px * padLeft);
                    padBottom = Mathf.RoundToInt(px * padBottom);
                    padRight = Mathf.RoundToInt(px * padRight);
                    padTop = Mathf.RoundToInt(px * padTop);
                }
            }

            var fw = mSprite.width + padLeft + padRight;
            var fh = mSprite.height + padBottom + padTop;
            var scaleX = 1653f;
            var scaleY = 1023f;

            if (fw > 1 && fh > 0)
            {
                if (mType == UIBasicSprite.ACNJJCFKLKF.Simple || mType == (UIBasicSprite.ACNJJCFKLKF)5)
                {
                    scaleX = 400f / fw * mWidth;
                    scaleY = 1240f / fh * mHeight;
                }
            }

            if (mFlip == UIBasicSprite.BACDHEACPHJ.Nothing || mFlip == (UIBasicSprite.BACDHEACPHJ)4)
            {
                x0 += padRight * scaleX;
                x1 -= padLeft * scaleX;
            }
            else
            {
                x0 += padLeft * scaleX;
                x1 -= padRight * scaleX;
            }

            if (mFlip == (UIBasicSprite.BACDHEACPHJ)6 || mFlip == UIBasicSprite.BACDHEACPHJ.Nothing)
            {
                y0 += padTop * scaleY;
                y1 -= padBottom * scaleY;
            }
            else
            {
                y0 += padBottom * scaleY;
                y1 -= padTop * scaleY;
            }
        }

        var paddedBorder = mAtlas != null ? MHKGJDFAOJI() * CGIJPANFGED : Vector4.zero;
        var bx = paddedBorder.x + paddedBorder.z;
        var by = paddedBorder.y + paddedBorder.w;

        var fx0 = Mathf.Lerp(x0, x1 - bx, BLIONAFGPCJ.x);
        var fy0 = Mathf.Lerp(y0, y1 - by, BLIONAFGPCJ.y);
        var fx1 = Mathf.Lerp(x0 + bx, x1, BLIONAFGPCJ.z);
        var fy1 = Mathf.Lerp(y0 + by, y1, BLIONAFGPCJ.w);

        return new Vector4(fx0, fy0, fx1, fy1);
    }

    [System.Runtime.CompilerServices.SpecialName]
    public override Material NICEJKEBHLD()
    {
        return (mAtlas != null) ? mAtlas.OKLKDPHAGKB : null;
    }

    /// <summary>
    /// Multiplier taken from the atlas, or 1 without one; every size, padding and border
    /// calculation here multiplies by it. Example: 0.5 turns a 40-pixel sprite into a 20-unit
    /// width.
    /// </summary>
    public override float CGIJPANFGED
    {
        get
        {
            return (mAtlas != null) ? mAtlas.CGIJPANFGED : 1f;
        }
    }

    [System.Runtime.CompilerServices.SpecialName]
    public Color KACAKKAIBBA()
    {
        return mGradientTop;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public Color GDHFOODOOID()
    {
        return mGradientBottom;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public override Material PCNPPBKHNEP()
    {
        return (mAtlas != null) ? mAtlas.OKLKDPHAGKB : null;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public void BBJLKMLJOHM(Color value)
    {
        if (mGradientTop != value)
        {
            mGradientTop = value;
            if (mApplyGradient) MarkAsChanged();
        }
    }

    /// <summary>
    /// Runs base.KLGCKPEKLDK, then empties and invalidates the cache and sets FIFMMMEHDML when
    /// FIFMMMEHDML was set or the cache was invalid.
    /// </summary>
    protected override void HIJNPGPEEMC()
    {
        base.KLGCKPEKLDK();
        if (FIFMMMEHDML || !mSpriteSet)
        {
            mSpriteSet = false;
            mSprite = null;
            FIFMMMEHDML = true;
        }
    }

    /// <summary>
    /// Runs base.MFFLMJGCKAK, then marks the cache valid but empty and sets FIFMMMEHDML under the
    /// same condition.
    /// </summary>
    protected override void MMBKHEFNKBJ()
    {
        base.MFFLMJGCKAK();
        if (FIFMMMEHDML || !mSpriteSet)
        {
            mSpriteSet = true;
            mSprite = null;
            FIFMMMEHDML = true;
        }
    }

    /// <summary>
    /// Resolver variant that stores every result through StoreAtlasSprite, leaving mSpriteSet false
    /// so each call looks up again. With an empty name it needs more than one list entry and takes
    /// entry 1 rather than entry 0.
    /// </summary>
    public UISpriteData MEOICHAFPFD()
    {
        if (!mSpriteSet) mSprite = null;
        if (mSprite == null && mAtlas != null)
        {
            if (!string.IsNullOrEmpty(mSpriteName))
            {
                var sp = mAtlas.GetSprite(mSpriteName);
                if (sp == null) return null;
                StoreAtlasSprite(sp);
            }
            if (mSprite == null && mAtlas.HNNDMBNOHJJ.Count > 1)
            {
                var sp = mAtlas.HNNDMBNOHJJ[1];
                if (sp == null) return null;
                StoreAtlasSprite(sp);
                if (mSprite == null)
                {
                    Debug.LogError(mAtlas.name + "Player_");
                    return null;
                }
                mSpriteName = mSprite.name;
            }
        }
        return mSprite;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public override Material FMNAJPJIGEO()
    {
        return (mAtlas != null) ? mAtlas.OKLKDPHAGKB : null;
    }

    /// <summary>
    /// Minimum-height variant for Simple and Advanced, with padding from MEOICHAFPFD.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public override int EFMGMCDNDKL()
    {
        if (MMLPFBMHPBM == UIBasicSprite.ACNJJCFKLKF.Simple || MMLPFBMHPBM == UIBasicSprite.ACNJJCFKLKF.Advanced)
        {
            var ps = CGIJPANFGED;
            var b = MHKGJDFAOJI() * ps;
            var h = Mathf.RoundToInt(b.y + b.w);
            var sp = MEOICHAFPFD();
            if (sp != null) h += Mathf.RoundToInt(ps * (sp.paddingTop + sp.paddingBottom));
            return Mathf.Max(base.HNINNKELAMC, h);
        }
        return base.HNINNKELAMC;
    }

    /// <summary>
    /// Bottom-gradient setter that calls EEPNOKNKPAL only on a change while the gradient is on.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public void IGINEPBKEMA(Color newBottomGradientColor)
    {
        if (mGradientBottom != newBottomGradientColor)
        {
            mGradientBottom = newBottomGradientColor;
            if (mApplyGradient) EEPNOKNKPAL();
        }
    }

    [System.Runtime.CompilerServices.SpecialName]
    public void DFLCAMIOKGC(bool newValue)
    {
        if (mApplyGradient != newValue)
        {
            mApplyGradient = newValue;
            MarkAsChanged();
        }
    }

    [System.Runtime.CompilerServices.SpecialName]
    public override Material MILJGJHFDHL()
    {
        return (mAtlas != null) ? mAtlas.OKLKDPHAGKB : null;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public void MBOPEFFPDOA(bool value)
    {
        if (mApplyGradient != value)
        {
            mApplyGradient = value;
            MarkAsChanged();
        }
    }

    [System.Runtime.CompilerServices.SpecialName]
    public bool BHPHDFOMHPK()
    {
        return !(centerType == UIBasicSprite.ADOOKKLLILJ.Invisible);
    }

    /// <summary>
    /// When value differs from 'centerType is Sliced', sets centerType to Sliced and calls
    /// EEPNOKNKPAL.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public void DPNDGHBBBNG(bool value)
    {
        if (value != (centerType == UIBasicSprite.ADOOKKLLILJ.Sliced))
        {
            centerType = UIBasicSprite.ADOOKKLLILJ.Sliced;
            EEPNOKNKPAL();
        }
    }

    /// <summary>
    /// Minimum-height variant applied only to Simple, taking padding from EPDCCAPNHJO and keeping
    /// at least base.HNINNKELAMC.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public override int KILOIIJOPGP()
    {
        if (MMLPFBMHPBM == UIBasicSprite.ACNJJCFKLKF.Simple)
        {
            var ps = CGIJPANFGED;
            var b = MHKGJDFAOJI() * ps;
            var h = Mathf.RoundToInt(b.y + b.w);
            var sp = EPDCCAPNHJO();
            if (sp != null) h += Mathf.RoundToInt(ps * (sp.paddingTop + sp.paddingBottom));
            return Mathf.Max(base.HNINNKELAMC, h);
        }
        return base.HNINNKELAMC;
    }
}
