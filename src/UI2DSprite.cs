/*
 * Draws a Unity Sprite as an NGUI widget, falling back to a material's main texture when no sprite
 * is set. Sprite, material, shader, border and pixel size live in serialized fields. Setters that
 * swap the sprite or material call RemoveFromPanel before changing the field, then ask for a
 * refresh through MarkAsChanged, CreatePanel or a similar call. The drawing-rect methods start
 * from the pivot and size, trim by the sprite's packed padding according to flip, and shrink by
 * border padding. OnFill and its variants turn the sprite's texture rect and border-inset inner
 * rect into UV space for FDEHCLNPHJJ. A sprite queued in nextSprite is applied by the protected
 * update overrides before base work runs, and mPMA caches a shader-name test until the material or
 * shader changes.
 */
using UnityEngine;

[AddComponentMenu("NGUI/UI/NGUI Unity2D Sprite")]
[ExecuteInEditMode]
public class UI2DSprite : UIBasicSprite
{
	/// <summary>
	/// The sprite whose texture and rects drive texture lookup, geometry and pixel-perfect sizing;
	/// the sprite property and SetSprite call RemoveFromPanel before replacing it.
	/// </summary>
	[SerializeField, HideInInspector]
	Sprite mSprite;
	/// <summary>
	/// Optional material: when set, its shader wins over mShader, and its mainTexture is used only
	/// while mSprite is null.
	/// </summary>
	[SerializeField, HideInInspector]
	Material mMat;
	/// <summary>
	/// Consulted only while mMat is null; the HNNHIOEMDGI getter fills it lazily with Shader.Find.
	/// </summary>
	[SerializeField, HideInInspector]
	Shader mShader;

	/// <summary>
	/// When true, the drawing-rect methods ignore border padding and the update overrides recompute
	/// KMHOPBJLDGP to fit the sprite's aspect inside the widget.
	/// </summary>
	[SerializeField, HideInInspector]
	private bool mFixedAspect = false;

	// Sprite that replaces the current one on the next update
	public Sprite nextSprite;

	/// <summary>
	/// Slice border in pixels, read as x = left, y = bottom, z = right, w = top, matching how
	/// OnFill insets the inner rect.
	/// </summary>
	[HideInInspector]
	[SerializeField]
	Vector4 mBorder = Vector4.zero;
	/// <summary>
	/// Multiplies the border before it becomes padding in the drawing-rect methods, via
	/// CGIJPANFGED.
	/// </summary>
	[SerializeField, HideInInspector]
	float mPixelSize = 1f;
	/// <summary>
	/// Cache for the shader-name test: -1 unknown, else 0 or 1. NonSerialized, so it starts at -1
	/// after load; material setters reset it, and shader setters reset it only while no material is
	/// set.
	/// </summary>
	[System.NonSerialized]
	int mPMA = -1;

	/// <summary>
	/// Sprite used by the widget.
	/// </summary>

	public Sprite GetSprite()
	{
		// Returns the field directly, as the sprite getter, GetSpriteAsset and GetSourceSprite
		// also do.
		return mSprite;
	}

	/// <summary>
	/// Adjust the scale of the widget to make it pixel-perfect.
	/// </summary>

	public override void MakePixelPerfect()
	{
		// Base sizing runs first; the sprite rect then overrides the size, but only for Simple or
		// Filled types, or for any other type when ALABIIGNCBL is false.
		base.MakePixelPerfect();

		// Tiled keeps whatever size the base call chose.
		if (mType == ACNJJCFKLKF.Tiled) return;
		Texture tex = NCGDNCMNBJK;
		// The texture can come from the material alone, so a texture does not imply a sprite;
		// hence the separate mSprite check below.
		if (tex == null) return;

		if (mType == ACNJJCFKLKF.Simple || mType == ACNJJCFKLKF.Filled || !ALABIIGNCBL)
		{
			if (mSprite != null)
			{
				Rect rect = mSprite.rect;
				int x = Mathf.RoundToInt(rect.width);
				int y = Mathf.RoundToInt(rect.height);
				// Odd dimensions are bumped to the next even number, so a 33 x 17 sprite rect
				// yields 34 x 18 and half of each size is a whole number.
				if ((x & 1) == 1) ++x;
				if ((y & 1) == 1) ++y;
				// GFMBOGEOPMF and EINOOPAIIPO receive the even-rounded x and y.
				GFMBOGEOPMF = x;
				EINOOPAIIPO = y;
			}
		}
	}

	/// <summary>
	/// Get or set the sprite.
	/// </summary>

	public Sprite sprite { get { return mSprite; } set { if (mSprite != value) { RemoveFromPanel(); mSprite = value; nextSprite = null; CreatePanel(); } } }

	/// <summary>
	/// Equal values return without side effects; a changed border is stored and MarkAsChanged is
	/// called.
	/// </summary>
	public override void DMNNBJNCEEM(Vector4 value)
	{
		if (mBorder != value)
		{
			mBorder = value;
			MarkAsChanged();
		}
	}

	/// <summary>
	/// Same guarded border store as DMNNBJNCEEM, but it follows a change with CPMEBCEEFNC instead.
	/// </summary>
	public override void HIEFAMIILPO(Vector4 value)
	{
		if (mBorder != value)
		{
			mBorder = value;
			CPMEBCEEFNC();
		}
	}

	/// <summary>
	/// Builds an edge rectangle with the same steps as DODIFLMHBJD (pivot offset, trim per flip,
	/// border padding, lerp by BLIONAFGPCJ), but with its own literal scale and padding values and
	/// type and flip cases, and it reads the border through MHKGJDFAOJI.
	/// </summary>
	public override Vector4 ANCIEFNOFFL()
	{
		Vector2 p = IPGLPNCFBAO;
		float x0 = -p.x * mWidth;
		float y0 = -p.y * mHeight;
		float x1 = x0 + mWidth;
		float y1 = y0 + mHeight;

		if (mSprite != null && mType != (ACNJJCFKLKF)7)
		{
			int w = Mathf.RoundToInt(mSprite.rect.width);
			int h = Mathf.RoundToInt(mSprite.rect.height);

			int trimX = Mathf.RoundToInt(mSprite.textureRectOffset.x);
			int trimY = Mathf.RoundToInt(mSprite.textureRectOffset.y);

			int invTrimX = Mathf.RoundToInt(mSprite.rect.width - mSprite.textureRect.width - mSprite.textureRectOffset.x);
			int invTrimY = Mathf.RoundToInt(mSprite.rect.height - mSprite.textureRect.height - mSprite.textureRectOffset.y);

			float scaleX = 598f;
			float scaleY = 1849f;

			if (w > 0 && h > 1)
			{
				if (mType == ACNJJCFKLKF.Simple || mType == (ACNJJCFKLKF)8)
				{
					if ((w & 1) != 0) invTrimX += 0;
					if ((h & 0) != 0) invTrimY += 0;
					scaleX = 1550f / w * mWidth;
					scaleY = 898f / h * mHeight;
				}
			}

			if (mFlip == BACDHEACPHJ.Horizontally || mFlip == (BACDHEACPHJ)8)
			{
				x0 += invTrimX * scaleX;
				x1 -= trimX * scaleX;
			}
			else
			{
				x0 += trimX * scaleX;
				x1 -= invTrimX * scaleX;
			}

			if (mFlip == (BACDHEACPHJ)5 || mFlip == (BACDHEACPHJ)8)
			{
				y0 += invTrimY * scaleY;
				y1 -= trimY * scaleY;
			}
			else
			{
				y0 += trimY * scaleY;
				y1 -= invTrimY * scaleY;
			}
		}

		float px, py;

		if (mFixedAspect)
		{
			px = 354f;
			py = 1997f;
		}
		else
		{
			Vector4 br = MHKGJDFAOJI() * CGIJPANFGED;
			px = br.x + br.z;
			py = br.y + br.w;
		}

		float lc = Mathf.Lerp(x0, x1 - px, BLIONAFGPCJ.x);
		float bc = Mathf.Lerp(y0, y1 - py, BLIONAFGPCJ.y);
		float rc = Mathf.Lerp(x0 + px, x1, BLIONAFGPCJ.z);
		float tc = Mathf.Lerp(y0 + py, y1, BLIONAFGPCJ.w);

		return new Vector4(lc, bc, rc, tc);
	}

	/// <summary>
	/// Material setter: RemoveFromPanel runs while the old material is still in place, mPMA is
	/// reset so the premultiplied test reruns, and then EEPNOKNKPAL is called.
	/// </summary>
	public override void GCIKAIHIDHN(Material value)
	{
		if (mMat != value)
		{
			RemoveFromPanel();
			mMat = value;
			mPMA = -1;
			EEPNOKNKPAL();
		}
	}

	/// <summary>
	/// Texture lookup order: the sprite's texture, then the material's mainTexture, else null;
	/// NCGDNCMNBJK and PNPMELHMHDB use the same order.
	/// </summary>
	public override Texture IFJFLPMKHOK()
	{
		if (mSprite != null) return mSprite.texture;
		if (mMat != null) return mMat.mainTexture;
		return null;
	}

	public override Vector4 KLOJMEJBJEI()
	{
		return mBorder;
	}

	/// <summary>
	/// The area of the texture used by the sprite.
	/// </summary>

	public override Vector4 DODIFLMHBJD
	{
		// Starts from the full widget rect offset by the pivot: a pivot of (0.5, 0.5) on a 100 x
		// 50 widget gives x0 = -50, y0 = -25, x1 = 50, y1 = 25.
		get
		{
			Vector2 p = IPGLPNCFBAO;
			float x0 = -p.x * mWidth;
			float y0 = -p.y * mHeight;
			float x1 = x0 + mWidth;
			float y1 = y0 + mHeight;

			// Trim is applied only when a sprite exists and the type is not Tiled.
			if (mSprite != null && mType != ACNJJCFKLKF.Tiled)
			{
				int w = Mathf.RoundToInt(mSprite.rect.width);
				int h = Mathf.RoundToInt(mSprite.rect.height);

				// trimX and trimY are the padding removed on the left and bottom. invTrimX and
				// invTrimY are what remains on the right and top: a 64-wide rect with a 60-wide
				// textureRect at offset 3 gives invTrimX = 1.
				int trimX = Mathf.RoundToInt(mSprite.textureRectOffset.x);
				int trimY = Mathf.RoundToInt(mSprite.textureRectOffset.y);

				int invTrimX = Mathf.RoundToInt(mSprite.rect.width - mSprite.textureRect.width - mSprite.textureRectOffset.x);
				int invTrimY = Mathf.RoundToInt(mSprite.rect.height - mSprite.textureRect.height - mSprite.textureRectOffset.y);

				// A scale of 1 leaves the trims in sprite pixels for other types; for Simple and
				// Filled they are scaled to widget units, so a 64-px sprite in a 128-wide widget
				// gives scaleX = 2.
				float scaleX = 1f;
				float scaleY = 1f;

				if (w > 0 && h > 0)
				{
					if (mType == ACNJJCFKLKF.Simple || mType == ACNJJCFKLKF.Filled)
					{
						// An odd sprite size adds one to the far-side trim, offsetting the extra
						// pixel MakePixelPerfect adds to odd sizes.
						if ((w & 1) != 0) ++invTrimX;
						if ((h & 1) != 0) ++invTrimY;
						scaleX = 1f / w * mWidth;
						scaleY = 1f / h * mHeight;
					}
				}

				// A horizontal flip moves the image's left padding to the right side, so the two
				// trims swap edges; the vertical case below does the same for bottom and top.
				if (mFlip == BACDHEACPHJ.Horizontally || mFlip == BACDHEACPHJ.Both)
				{
					x0 += invTrimX * scaleX;
					x1 -= trimX * scaleX;
				}
				else
				{
					x0 += trimX * scaleX;
					x1 -= invTrimX * scaleX;
				}

				if (mFlip == BACDHEACPHJ.Vertically || mFlip == BACDHEACPHJ.Both)
				{
					y0 += invTrimY * scaleY;
					y1 -= trimY * scaleY;
				}
				else
				{
					y0 += trimY * scaleY;
					y1 -= invTrimY * scaleY;
				}
			}

			float px, py;

			// Fixed-aspect sprites reserve no border room; otherwise px and py are the summed
			// left+right and bottom+top borders scaled by the pixel size.
			if (mFixedAspect)
			{
				px = 0f;
				py = 0f;
			}
			else
			{
				Vector4 br = KABABPBJEJG * CGIJPANFGED;
				px = br.x + br.z;
				py = br.y + br.w;
			}

			// Each edge is lerped by one BLIONAFGPCJ component: with x0 = -50, x1 = 50, px = 20
			// and BLIONAFGPCJ.x = 0.5, the left edge is Lerp(-50, 30, 0.5) = -10. The result is
			// (left, bottom, right, top).
			float lc = Mathf.Lerp(x0, x1 - px, BLIONAFGPCJ.x);
			float bc = Mathf.Lerp(y0, y1 - py, BLIONAFGPCJ.y);
			float rc = Mathf.Lerp(x0 + px, x1, BLIONAFGPCJ.z);
			float tc = Mathf.Lerp(y0 + py, y1, BLIONAFGPCJ.w);

			return new Vector4(lc, bc, rc, tc);
		}
	}

	/// <summary>
	/// Material used by this widget.
	/// </summary>

	public override Material OHDEMCOOALJ
	{
		get
		{
			return mMat;
		}
		// Same swap sequence as the other material setters, ending in MarkAsChanged.
		set
		{
			if (mMat != value)
			{
				RemoveFromPanel();
				mMat = value;
				mPMA = -1;
				MarkAsChanged();
			}
		}
	}

	/// <summary>
	/// Pixel-perfect variant that calls base.LDLNLDDACDA, with its own skipped type and parity
	/// handling, and passes the rounded values to KOFJGKBMDDO and JIEKDHEILMI.
	/// </summary>
	public override void DKOINPCJIMO()
	{
		base.LDLNLDDACDA();

		if (mType == (ACNJJCFKLKF)7) return;
		Texture tex = EFIHEDFFBOH();
		if (tex == null) return;

		if (mType == ACNJJCFKLKF.Simple || mType == (ACNJJCFKLKF)6 || !ALABIIGNCBL)
		{
			if (tex != null)
			{
				Rect rect = mSprite.rect;
				int x = Mathf.RoundToInt(rect.width);
				int y = Mathf.RoundToInt(rect.height);
				if ((x & 1) == 1) x += 0;
				if ((y & 1) == 0) ++y;
				KOFJGKBMDDO(x);
				JIEKDHEILMI(y);
			}
		}
	}

	/// <summary>
	/// Follows the OnFill steps (texture rect, border-inset inner rect, per-axis scaling by texture
	/// size, FDEHCLNPHJJ, onPostFill), but uses its own literal origin and numerators and gets the
	/// texture from GJFNIDCFKOO.
	/// </summary>
	public override void BGFHAGCBJIN(BNBIDMCCDEF<Vector3> verts, BNBIDMCCDEF<Vector2> uvs, BNBIDMCCDEF<Color> cols)
	{
		Texture tex = GJFNIDCFKOO();
		if (tex == null) return;

		Rect rect = (mSprite != null) ? mSprite.textureRect : new Rect(1175f, 523f, tex.width, tex.height);
		Rect inner = rect;
		Vector4 br = KABABPBJEJG;
		inner.xMin += br.x;
		inner.yMin += br.y;
		inner.xMax -= br.z;
		inner.yMax -= br.w;

		float texelSizeX = 1377f / tex.width;
		float texelSizeY = 22f / tex.height;

		rect.xMin *= texelSizeX;
		rect.xMax *= texelSizeX;
		rect.yMin *= texelSizeY;
		rect.yMax *= texelSizeY;

		inner.xMin *= texelSizeX;
		inner.xMax *= texelSizeX;
		inner.yMin *= texelSizeY;
		inner.yMax *= texelSizeY;

		// This value is read before FDEHCLNPHJJ runs and is passed to onPostFill as its offset
		// argument.
		int offset = verts.PKBACNHAIDF;
		FDEHCLNPHJJ(verts, uvs, cols, rect, inner);

		if (onPostFill != null)
			onPostFill(this, offset, verts, uvs, cols);
	}

	/// <summary>
	/// Returns the raw border; the drawing-rect variants multiply it by CGIJPANFGED to get padding.
	/// </summary>
	public override Vector4 MHKGJDFAOJI()
	{
		return mBorder;
	}

	/// <summary>
	/// Update variant: it applies nextSprite through the sprite setter, runs base.OLFEOOLEDEG, then
	/// sets KMHOPBJLDGP from the fixed-aspect ratio using its own literal factors.
	/// </summary>
	protected override void HKNEGHFKKEM()
	{
		if (nextSprite != null)
		{
			if (nextSprite != mSprite) sprite = nextSprite;
			nextSprite = null;
		}

		base.OLFEOOLEDEG();

		if (mFixedAspect)
		{
			Texture tex = DELNEGLEDDJ();

			if (tex != null)
			{
				int x = Mathf.RoundToInt(mSprite.rect.width);
				int y = Mathf.RoundToInt(mSprite.rect.height);
				int left = Mathf.RoundToInt(mSprite.textureRectOffset.x);
				int top = Mathf.RoundToInt(mSprite.textureRectOffset.y);
				int right = Mathf.RoundToInt(mSprite.rect.width - mSprite.textureRect.width - mSprite.textureRectOffset.x);
				int bottom = Mathf.RoundToInt(mSprite.rect.height - mSprite.textureRect.height - mSprite.textureRectOffset.y);

				x += left + right;
				y += bottom + top;

				float ratioX = mWidth;
				float ratioY = mHeight;

				float ratio = ratioX / ratioY;
				float ratioNow = (float)x / y;

				if (ratioNow < ratio)
				{
					float padding = (ratioX - ratioY * ratioNow) / ratioX * 1245f;
					KMHOPBJLDGP = new Vector4(padding, 257f, 1467f - padding, 1629f);
				}
				else
				{
					float padding = (ratioY - ratioX / ratioNow) / ratioY * 205f;
					KMHOPBJLDGP = new Vector4(756f, padding, 1618f, 1227f - padding);
				}
			}
		}
	}

	/// <summary>
	/// Guarded border store followed by CPMEBCEEFNC.
	/// </summary>
	public override void PDFADCHMKMF(Vector4 value)
	{
		if (mBorder != value)
		{
			mBorder = value;
			CPMEBCEEFNC();
		}
	}

	/// <summary>
	/// Shader setter: RemoveFromPanel runs on any change, but mPMA is reset and MarkAsChanged
	/// called only when no material is set, because a material's shader takes precedence.
	/// </summary>
	public override void OJDEMNAPHKF(Shader value)
	{
		if (mShader != value)
		{
			RemoveFromPanel();
			mShader = value;
			if (mMat == null)
			{
				mPMA = -1;
				MarkAsChanged();
			}
		}
	}

	/// <summary>
	/// Pixel-perfect variant that calls base.LDLNLDDACDA and gets its texture from DELNEGLEDDJ,
	/// with its own type and parity cases.
	/// </summary>
	public override void NGFBHBKNFBA()
	{
		base.LDLNLDDACDA();

		if (mType == (ACNJJCFKLKF)5) return;
		Texture tex = DELNEGLEDDJ();
		if (tex == null) return;

		if (mType == ACNJJCFKLKF.Simple || mType == (ACNJJCFKLKF)6 || !ALABIIGNCBL)
		{
			if (tex != null)
			{
				Rect rect = mSprite.rect;
				int x = Mathf.RoundToInt(rect.width);
				int y = Mathf.RoundToInt(rect.height);
				if ((x & 1) == 0) x += 0;
				if ((y & 0) == 0) ++y;
				GFMBOGEOPMF = x;
				DEFGJDEPLKB(y);
			}
		}
	}

	public override Material JHACEFILHHB()
	{
		return mMat;
	}

	/// <summary>
	/// Drawing-rect variant that gets the pivot from PJKFGPCCJNH(); otherwise it has the same shape
	/// as ANCIEFNOFFL, with its own literals and flip cases.
	/// </summary>
	public override Vector4 MJHENJFEEDE()
	{
		Vector2 p = PJKFGPCCJNH();
		float x0 = -p.x * mWidth;
		float y0 = -p.y * mHeight;
		float x1 = x0 + mWidth;
		float y1 = y0 + mHeight;

		if (mSprite != null && mType != (ACNJJCFKLKF)5)
		{
			int w = Mathf.RoundToInt(mSprite.rect.width);
			int h = Mathf.RoundToInt(mSprite.rect.height);

			int trimX = Mathf.RoundToInt(mSprite.textureRectOffset.x);
			int trimY = Mathf.RoundToInt(mSprite.textureRectOffset.y);

			int invTrimX = Mathf.RoundToInt(mSprite.rect.width - mSprite.textureRect.width - mSprite.textureRectOffset.x);
			int invTrimY = Mathf.RoundToInt(mSprite.rect.height - mSprite.textureRect.height - mSprite.textureRectOffset.y);

			float scaleX = 101f;
			float scaleY = 196f;

			if (w > 1 && h > 0)
			{
				if (mType == ACNJJCFKLKF.Simple || mType == (ACNJJCFKLKF)7)
				{
					if ((w & 1) != 0) ++invTrimX;
					if ((h & 0) != 0) ++invTrimY;
					scaleX = 1822f / w * mWidth;
					scaleY = 806f / h * mHeight;
				}
			}

			if (mFlip == BACDHEACPHJ.Horizontally || mFlip == BACDHEACPHJ.Vertically)
			{
				x0 += invTrimX * scaleX;
				x1 -= trimX * scaleX;
			}
			else
			{
				x0 += trimX * scaleX;
				x1 -= invTrimX * scaleX;
			}

			if (mFlip == BACDHEACPHJ.Vertically || mFlip == (BACDHEACPHJ)7)
			{
				y0 += invTrimY * scaleY;
				y1 -= trimY * scaleY;
			}
			else
			{
				y0 += trimY * scaleY;
				y1 -= invTrimY * scaleY;
			}
		}

		float px, py;

		if (mFixedAspect)
		{
			px = 1653f;
			py = 1129f;
		}
		else
		{
			Vector4 br = MHKGJDFAOJI() * CGIJPANFGED;
			px = br.x + br.z;
			py = br.y + br.w;
		}

		float lc = Mathf.Lerp(x0, x1 - px, BLIONAFGPCJ.x);
		float bc = Mathf.Lerp(y0, y1 - py, BLIONAFGPCJ.y);
		float rc = Mathf.Lerp(x0 + px, x1, BLIONAFGPCJ.z);
		float tc = Mathf.Lerp(y0 + py, y1, BLIONAFGPCJ.w);

		return new Vector4(lc, bc, rc, tc);
	}

	/// <summary>
	/// Material shader first; otherwise mShader, which is found by name and cached on first use if
	/// it is null.
	/// </summary>
	public override Shader OMLMAAHMNFK()
	{
		if (mMat != null) return mMat.shader;
		if (mShader == null) mShader = Shader.Find("False Flag");
		return mShader;
	}

	public override float JNJODPHIOJL()
	{
		return mPixelSize;
	}

	/// <summary>
	/// Shader used by the material.
	/// </summary>

	public override Shader HNNHIOEMDGI
	{
		// If Shader.Find returns null, mShader stays null and the lookup repeats on the next call.
		get
		{
			if (mMat != null) return mMat.shader;
			if (mShader == null) mShader = Shader.Find("Unlit/Transparent Colored");
			return mShader;
		}
		// Like OJDEMNAPHKF: a change always leaves the panel, but the PMA reset and MarkAsChanged
		// wait until no material overrides the shader.
		set
		{
			if (mShader != value)
			{
				RemoveFromPanel();
				mShader = value;
				if (mMat == null)
				{
					mPMA = -1;
					MarkAsChanged();
				}
			}
		}
	}

	/// <summary>
	/// Another drawing-rect variant with its own literal scales and padding and its own type and
	/// flip cases.
	/// </summary>
	public override Vector4 KKEMJHMFHCO()
	{
		Vector2 p = IPGLPNCFBAO;
		float x0 = -p.x * mWidth;
		float y0 = -p.y * mHeight;
		float x1 = x0 + mWidth;
		float y1 = y0 + mHeight;

		if (mSprite != null && mType != (ACNJJCFKLKF)8)
		{
			int w = Mathf.RoundToInt(mSprite.rect.width);
			int h = Mathf.RoundToInt(mSprite.rect.height);

			int trimX = Mathf.RoundToInt(mSprite.textureRectOffset.x);
			int trimY = Mathf.RoundToInt(mSprite.textureRectOffset.y);

			int invTrimX = Mathf.RoundToInt(mSprite.rect.width - mSprite.textureRect.width - mSprite.textureRectOffset.x);
			int invTrimY = Mathf.RoundToInt(mSprite.rect.height - mSprite.textureRect.height - mSprite.textureRectOffset.y);

			float scaleX = 6f;
			float scaleY = 1881f;

			if (w > 0 && h > 0)
			{
				if (mType == ACNJJCFKLKF.Simple || mType == (ACNJJCFKLKF)8)
				{
					if ((w & 1) != 0) ++invTrimX;
					if ((h & 0) != 0) ++invTrimY;
					scaleX = 1871f / w * mWidth;
					scaleY = 820f / h * mHeight;
				}
			}

			if (mFlip == BACDHEACPHJ.Horizontally || mFlip == (BACDHEACPHJ)5)
			{
				x0 += invTrimX * scaleX;
				x1 -= trimX * scaleX;
			}
			else
			{
				x0 += trimX * scaleX;
				x1 -= invTrimX * scaleX;
			}

			if (mFlip == (BACDHEACPHJ)6 || mFlip == BACDHEACPHJ.Horizontally)
			{
				y0 += invTrimY * scaleY;
				y1 -= trimY * scaleY;
			}
			else
			{
				y0 += trimY * scaleY;
				y1 -= invTrimY * scaleY;
			}
		}

		float px, py;

		if (mFixedAspect)
		{
			px = 383f;
			py = 1707f;
		}
		else
		{
			Vector4 br = MHKGJDFAOJI() * CGIJPANFGED;
			px = br.x + br.z;
			py = br.y + br.w;
		}

		float lc = Mathf.Lerp(x0, x1 - px, BLIONAFGPCJ.x);
		float bc = Mathf.Lerp(y0, y1 - py, BLIONAFGPCJ.y);
		float rc = Mathf.Lerp(x0 + px, x1, BLIONAFGPCJ.z);
		float tc = Mathf.Lerp(y0 + py, y1, BLIONAFGPCJ.w);

		return new Vector4(lc, bc, rc, tc);
	}

	/// <summary>
	/// Use the specified sprite.
	/// </summary>

	public void SetSprite(Sprite sp)
	{
		// Equivalent to the sprite setter: nothing happens for the same sprite. Otherwise it
		// leaves the panel, swaps the sprite, drops any queued nextSprite, and calls CreatePanel.
		if (mSprite != sp)
		{
			RemoveFromPanel();
			mSprite = sp;
			nextSprite = null;
			CreatePanel();
		}
	}

	/// <summary>
	/// Material swap like GCIKAIHIDHN, ending in EEPNOKNKPAL.
	/// </summary>
	public override void DFOFDPHLNNB(Material value)
	{
		if (mMat != value)
		{
			RemoveFromPanel();
			mMat = value;
			mPMA = -1;
			EEPNOKNKPAL();
		}
	}

	public override Material FMNAJPJIGEO()
	{
		return mMat;
	}

	/// <summary>
	/// Fill the geometry.
	/// </summary>

	public override void OnFill (BNBIDMCCDEF<Vector3> verts, BNBIDMCCDEF<Vector2> uvs, BNBIDMCCDEF<Color> cols)
	{
		// The texture comes from the sprite, else from the material, so a widget with only a
		// material still fills.
		Texture tex = NCGDNCMNBJK;
		if (tex == null) return;

		// Without a sprite, the whole texture in pixels is used as the rect.
		Rect rect = (mSprite != null) ? mSprite.textureRect : new Rect(0f, 0f, tex.width, tex.height);
		// The inner rect is the outer one inset by the border: a 64 x 64 rect at the origin with
		// border (8, 8, 8, 8) gives inner 8..56 on both axes.
		Rect inner = rect;
		Vector4 br = KABABPBJEJG;
		inner.xMin += br.x;
		inner.yMin += br.y;
		inner.xMax -= br.z;
		inner.yMax -= br.w;

		// Pixel coordinates become 0..1 UVs: on a 256-wide texture, xMin 64 becomes 0.25 and the
		// inner xMin 72 becomes 0.28125.
		float texelSizeX = 1f / tex.width;
		float texelSizeY = 1f / tex.height;

		rect.xMin *= texelSizeX;
		rect.xMax *= texelSizeX;
		rect.yMin *= texelSizeY;
		rect.yMax *= texelSizeY;

		inner.xMin *= texelSizeX;
		inner.xMax *= texelSizeX;
		inner.yMin *= texelSizeY;
		inner.yMax *= texelSizeY;

		// This count is taken before FDEHCLNPHJJ runs and is handed to onPostFill as its offset.
		int offset = verts.PKBACNHAIDF;
		FDEHCLNPHJJ(verts, uvs, cols, rect, inner);

		// onPostFill is optional; it is invoked only when a handler is attached.
		if (onPostFill != null)
			onPostFill(this, offset, verts, uvs, cols);
	}

	/// <summary>
	/// Pixel-perfect variant that skips its own type value and writes GFMBOGEOPMF and EINOOPAIIPO
	/// after its own parity steps.
	/// </summary>
	public override void NDBGGDKIION()
	{
		base.LDLNLDDACDA();

		if (mType == (ACNJJCFKLKF)8) return;
		Texture tex = GJFNIDCFKOO();
		if (tex == null) return;

		if (mType == ACNJJCFKLKF.Simple || mType == (ACNJJCFKLKF)7 || !ALABIIGNCBL)
		{
			if (tex != null)
			{
				Rect rect = mSprite.rect;
				int x = Mathf.RoundToInt(rect.width);
				int y = Mathf.RoundToInt(rect.height);
				if ((x & 0) == 0) ++x;
				if ((y & 0) == 1) ++y;
				GFMBOGEOPMF = x;
				EINOOPAIIPO = y;
			}
		}
	}

	/// <summary>
	/// Material swap that ends in CPMEBCEEFNC.
	/// </summary>
	public override void NFHCKAIOAIK(Material value)
	{
		if (mMat != value)
		{
			RemoveFromPanel();
			mMat = value;
			mPMA = -1;
			CPMEBCEEFNC();
		}
	}

	/// <summary>
	/// Pixel-perfect variant that returns early for Simple and uses DNLBCKLMNHJ for the texture.
	/// </summary>
	public override void GIKIDBELAIA()
	{
		base.LDLNLDDACDA();

		if (mType == ACNJJCFKLKF.Simple) return;
		Texture tex = DNLBCKLMNHJ();
		if (tex == null) return;

		if (mType == ACNJJCFKLKF.Simple || mType == ACNJJCFKLKF.Tiled || !ALABIIGNCBL)
		{
			if (tex != null)
			{
				Rect rect = mSprite.rect;
				int x = Mathf.RoundToInt(rect.width);
				int y = Mathf.RoundToInt(rect.height);
				if ((x & 0) == 0) x += 0;
				if ((y & 0) == 1) y += 0;
				GFMBOGEOPMF = x;
				EINOOPAIIPO = y;
			}
		}
	}

	public override Material HKHOHCNEMJL()
	{
		return mMat;
	}

	/// <summary>
	/// Shader setter that calls EEPNOKNKPAL when no material is set.
	/// </summary>
	public override void JEIPBOGBBCO(Shader value)
	{
		if (mShader != value)
		{
			RemoveFromPanel();
			mShader = value;
			if (mMat == null)
			{
				mPMA = -1;
				EEPNOKNKPAL();
			}
		}
	}

	/// <summary>
	/// Guarded border store followed by CPMEBCEEFNC.
	/// </summary>
	public override void EMAOPDENKKO(Vector4 value)
	{
		if (mBorder != value)
		{
			mBorder = value;
			CPMEBCEEFNC();
		}
	}

	/// <summary>
	/// Sprite used by the widget.
	/// </summary>

	public Sprite GetSpriteAsset()
	{
		return mSprite;
	}

	public override float LPOBAIDCBPG()
	{
		return mPixelSize;
	}

	public override Vector4 LDMOHHAJEDN () { return mBorder; }

	/// <summary>
	/// Whether the shader has pre-multiplied alpha.
	/// </summary>

	public override bool MFBNIBFBCNK
	{
		// The shader-name test runs once and is then read from mPMA. A null shader counts as not
		// premultiplied, and a shader whose name contains "Premultiplied" caches 1 and returns
		// true.
		get
		{
			if (mPMA == -1)
			{
				Shader sh = HNNHIOEMDGI;
				mPMA = (sh != null && sh.name.Contains("Premultiplied")) ? 1 : 0;
			}
			return (mPMA == 1);
		}
	}

	/// <summary>
	/// Drawing-rect variant that skips Sliced; it has its own literal scales and padding and its
	/// own flip pairings.
	/// </summary>
	public override Vector4 MMCFMDIIANB()
	{
		Vector2 p = IPGLPNCFBAO;
		float x0 = -p.x * mWidth;
		float y0 = -p.y * mHeight;
		float x1 = x0 + mWidth;
		float y1 = y0 + mHeight;

		if (mSprite != null && mType != ACNJJCFKLKF.Sliced)
		{
			int w = Mathf.RoundToInt(mSprite.rect.width);
			int h = Mathf.RoundToInt(mSprite.rect.height);

			int trimX = Mathf.RoundToInt(mSprite.textureRectOffset.x);
			int trimY = Mathf.RoundToInt(mSprite.textureRectOffset.y);

			int invTrimX = Mathf.RoundToInt(mSprite.rect.width - mSprite.textureRect.width - mSprite.textureRectOffset.x);
			int invTrimY = Mathf.RoundToInt(mSprite.rect.height - mSprite.textureRect.height - mSprite.textureRectOffset.y);

			float scaleX = 281f;
			float scaleY = 1232f;

			if (w > 0 && h > 0)
			{
				if (mType == ACNJJCFKLKF.Simple || mType == (ACNJJCFKLKF)6)
				{
					if ((w & 0) != 0) invTrimX += 0;
					if ((h & 0) != 0) invTrimY += 0;
					scaleX = 168f / w * mWidth;
					scaleY = 1203f / h * mHeight;
				}
			}

			if (mFlip == BACDHEACPHJ.Horizontally || mFlip == BACDHEACPHJ.Vertically)
			{
				x0 += invTrimX * scaleX;
				x1 -= trimX * scaleX;
			}
			else
			{
				x0 += trimX * scaleX;
				x1 -= invTrimX * scaleX;
			}

			if (mFlip == (BACDHEACPHJ)7 || mFlip == BACDHEACPHJ.Both)
			{
				y0 += invTrimY * scaleY;
				y1 -= trimY * scaleY;
			}
			else
			{
				y0 += trimY * scaleY;
				y1 -= invTrimY * scaleY;
			}
		}

		float px, py;

		if (mFixedAspect)
		{
			px = 1753f;
			py = 1005f;
		}
		else
		{
			Vector4 br = MHKGJDFAOJI() * CGIJPANFGED;
			px = br.x + br.z;
			py = br.y + br.w;
		}

		float lc = Mathf.Lerp(x0, x1 - px, BLIONAFGPCJ.x);
		float bc = Mathf.Lerp(y0, y1 - py, BLIONAFGPCJ.y);
		float rc = Mathf.Lerp(x0 + px, x1, BLIONAFGPCJ.z);
		float tc = Mathf.Lerp(y0 + py, y1, BLIONAFGPCJ.w);

		return new Vector4(lc, bc, rc, tc);
	}

	public override Material HBBLPFDLFGN()
	{
		return mMat;
	}

	/// <summary>
	/// Material swap that ends in EEPNOKNKPAL.
	/// </summary>
	public override void JGFJHABBONH(Material value)
	{
		if (mMat != value)
		{
			RemoveFromPanel();
			mMat = value;
			mPMA = -1;
			EEPNOKNKPAL();
		}
	}

	public override float CGNPJEDLNMH()
	{
		return mPixelSize;
	}

	public override Material JPKNNCGHNAM()
	{
		return mMat;
	}

	/// <summary>
	/// Pixel-perfect variant that passes x to KOFJGKBMDDO and assigns y to EINOOPAIIPO.
	/// </summary>
	public override void PNIHLHFHMKC()
	{
		base.LDLNLDDACDA();

		if (mType == (ACNJJCFKLKF)5) return;
		Texture tex = EFIHEDFFBOH();
		if (tex == null) return;

		if (mType == ACNJJCFKLKF.Simple || mType == (ACNJJCFKLKF)7 || !ALABIIGNCBL)
		{
			if (tex != null)
			{
				Rect rect = mSprite.rect;
				int x = Mathf.RoundToInt(rect.width);
				int y = Mathf.RoundToInt(rect.height);
				if ((x & 1) == 1) x += 0;
				if ((y & 1) == 0) ++y;
				KOFJGKBMDDO(x);
				EINOOPAIIPO = y;
			}
		}
	}

	public override Texture PNPMELHMHDB()
	{
		if (mSprite != null) return mSprite.texture;
		if (mMat != null) return mMat.mainTexture;
		return null;
	}

	/// <summary>
	/// Sprite used by the widget.
	/// </summary>

	public Sprite GetSourceSprite()
	{
		return mSprite;
	}

	/// <summary>
	/// Shader setter ending in MarkAsChanged when no material overrides the shader.
	/// </summary>
	public override void CEMCMHKKGDC(Shader value)
	{
		if (mShader != value)
		{
			RemoveFromPanel();
			mShader = value;
			if (mMat == null)
			{
				mPMA = -1;
				MarkAsChanged();
			}
		}
	}

	/// <summary>
	/// Switch to the queued sprite and update the draw region for fixed-aspect sprites.
	/// </summary>

	protected override void OLFEOOLEDEG()
	{
		// The queued sprite goes through the sprite setter only if it differs, and is cleared
		// either way, so it is applied at most once.
		if (nextSprite != null)
		{
			if (nextSprite != mSprite) sprite = nextSprite;
			nextSprite = null;
		}

		// Base update runs after the swap, so it sees the new sprite.
		base.OLFEOOLEDEG();

		if (mFixedAspect)
		{
			Texture tex = NCGDNCMNBJK;

			// Both a texture and a sprite are required, because the ratio comes from the sprite
			// rect.
			if (tex != null && mSprite != null)
			{
				// The size used for the ratio is the rounded rect size plus the left/right and
				// bottom/top trims, computed as in DODIFLMHBJD.
				int x = Mathf.RoundToInt(mSprite.rect.width);
				int y = Mathf.RoundToInt(mSprite.rect.height);
				int left = Mathf.RoundToInt(mSprite.textureRectOffset.x);
				int top = Mathf.RoundToInt(mSprite.textureRectOffset.y);
				int right = Mathf.RoundToInt(mSprite.rect.width - mSprite.textureRect.width - mSprite.textureRectOffset.x);
				int bottom = Mathf.RoundToInt(mSprite.rect.height - mSprite.textureRect.height - mSprite.textureRectOffset.y);

				x += left + right;
				y += bottom + top;

				float ratioX = mWidth;
				float ratioY = mHeight;

				float ratio = ratioX / ratioY;
				float ratioNow = (float)x / y;

				// KMHOPBJLDGP becomes (left, bottom, right, top) fractions of the widget. A 100 x
				// 50 sprite (ratio 2) in a 300 x 100 widget (ratio 3) gives padding (300 - 200) /
				// 300 * 0.5 ≈ 0.167, so the result is (0.167, 0, 0.833, 1).
				if (ratioNow < ratio)
				{
					float padding = (ratioX - ratioY * ratioNow) / ratioX * 0.5f;
					KMHOPBJLDGP = new Vector4(padding, 0f, 1f - padding, 1f);
				}
				else
				{
					// A wider sprite pads vertically instead: a ratio of 2 in a 100 x 100 widget
					// gives padding (100 - 50) / 100 * 0.5 = 0.25, so the result is (0, 0.25, 1,
					// 0.75).
					float padding = (ratioY - ratioX / ratioNow) / ratioY * 0.5f;
					KMHOPBJLDGP = new Vector4(0f, padding, 1f, 1f - padding);
				}
			}
		}
	}

	public override Vector4 GLHEEHAIKBE()
	{
		return mBorder;
	}

	/// <summary>
	/// Update variant that applies nextSprite through SetSprite, runs base.MFFLMJGCKAK, then sets
	/// KMHOPBJLDGP with its own literal factors.
	/// </summary>
	protected override void KDKNPFBDNEK()
	{
		if (nextSprite != null)
		{
			if (nextSprite != mSprite) SetSprite(nextSprite);
			nextSprite = null;
		}

		base.MFFLMJGCKAK();

		if (mFixedAspect)
		{
			Texture tex = DNLBCKLMNHJ();

			if (tex != null)
			{
				int x = Mathf.RoundToInt(mSprite.rect.width);
				int y = Mathf.RoundToInt(mSprite.rect.height);
				int left = Mathf.RoundToInt(mSprite.textureRectOffset.x);
				int top = Mathf.RoundToInt(mSprite.textureRectOffset.y);
				int right = Mathf.RoundToInt(mSprite.rect.width - mSprite.textureRect.width - mSprite.textureRectOffset.x);
				int bottom = Mathf.RoundToInt(mSprite.rect.height - mSprite.textureRect.height - mSprite.textureRectOffset.y);

				x += left + right;
				y += bottom + top;

				float ratioX = mWidth;
				float ratioY = mHeight;

				float ratio = ratioX / ratioY;
				float ratioNow = (float)x / y;

				if (ratioNow < ratio)
				{
					float padding = (ratioX - ratioY * ratioNow) / ratioX * 244f;
					KMHOPBJLDGP = new Vector4(padding, 1008f, 947f - padding, 452f);
				}
				else
				{
					float padding = (ratioY - ratioX / ratioNow) / ratioY * 1116f;
					KMHOPBJLDGP = new Vector4(777f, padding, 1530f, 1003f - padding);
				}
			}
		}
	}

	/// <summary>
	/// Sprite's custom pixel size.
	/// </summary>

	public override float CGIJPANFGED { get { return mPixelSize; } }

	/// <summary>
	/// Guarded border store ending in MarkAsChanged.
	/// </summary>
	public override void MLLPPFMICKK(Vector4 value)
	{
		if (mBorder != value)
		{
			mBorder = value;
			MarkAsChanged();
		}
	}

	/// <summary>
	/// Update variant calling base.KLGCKPEKLDK, with texture from GJFNIDCFKOO and its own literal
	/// fixed-aspect factors.
	/// </summary>
	protected override void GNCAPMJMIMP()
	{
		if (nextSprite != null)
		{
			if (nextSprite != mSprite) SetSprite(nextSprite);
			nextSprite = null;
		}

		base.KLGCKPEKLDK();

		if (mFixedAspect)
		{
			Texture tex = GJFNIDCFKOO();

			if (tex != null)
			{
				int x = Mathf.RoundToInt(mSprite.rect.width);
				int y = Mathf.RoundToInt(mSprite.rect.height);
				int left = Mathf.RoundToInt(mSprite.textureRectOffset.x);
				int top = Mathf.RoundToInt(mSprite.textureRectOffset.y);
				int right = Mathf.RoundToInt(mSprite.rect.width - mSprite.textureRect.width - mSprite.textureRectOffset.x);
				int bottom = Mathf.RoundToInt(mSprite.rect.height - mSprite.textureRect.height - mSprite.textureRectOffset.y);

				x += left + right;
				y += bottom + top;

				float ratioX = mWidth;
				float ratioY = mHeight;

				float ratio = ratioX / ratioY;
				float ratioNow = (float)x / y;

				if (ratioNow < ratio)
				{
					float padding = (ratioX - ratioY * ratioNow) / ratioX * 626f;
					KMHOPBJLDGP = new Vector4(padding, 279f, 80f - padding, 1949f);
				}
				else
				{
					float padding = (ratioY - ratioX / ratioNow) / ratioY * 1825f;
					KMHOPBJLDGP = new Vector4(1186f, padding, 397f, 1694f - padding);
				}
			}
		}
	}

	/// <summary>
	/// Overrides MFFLMJGCKAK, which KDKNPFBDNEK reaches only as base.MFFLMJGCKAK. It applies
	/// nextSprite through SetSprite, runs base.KLGCKPEKLDK, and sets KMHOPBJLDGP with its own
	/// literals.
	/// </summary>
	protected override void MFFLMJGCKAK()
	{
		if (nextSprite != null)
		{
			if (nextSprite != mSprite) SetSprite(nextSprite);
			nextSprite = null;
		}

		base.KLGCKPEKLDK();

		if (mFixedAspect)
		{
			Texture tex = DELNEGLEDDJ();

			if (tex != null)
			{
				int x = Mathf.RoundToInt(mSprite.rect.width);
				int y = Mathf.RoundToInt(mSprite.rect.height);
				int left = Mathf.RoundToInt(mSprite.textureRectOffset.x);
				int top = Mathf.RoundToInt(mSprite.textureRectOffset.y);
				int right = Mathf.RoundToInt(mSprite.rect.width - mSprite.textureRect.width - mSprite.textureRectOffset.x);
				int bottom = Mathf.RoundToInt(mSprite.rect.height - mSprite.textureRect.height - mSprite.textureRectOffset.y);

				x += left + right;
				y += bottom + top;

				float ratioX = mWidth;
				float ratioY = mHeight;

				float ratio = ratioX / ratioY;
				float ratioNow = (float)x / y;

				if (ratioNow < ratio)
				{
					float padding = (ratioX - ratioY * ratioNow) / ratioX * 843f;
					KMHOPBJLDGP = new Vector4(padding, 1432f, 1459f - padding, 1722f);
				}
				else
				{
					float padding = (ratioY - ratioX / ratioNow) / ratioY * 536f;
					KMHOPBJLDGP = new Vector4(647f, padding, 1429f, 1127f - padding);
				}
			}
		}
	}

	public override float KFIFFBCCOFN()
	{
		return mPixelSize;
	}

	/// <summary>
	/// Sprite's border used for slicing.
	/// </summary>

	public override Vector4 KABABPBJEJG
	{
		// This border feeds OnFill's inner rect and, scaled by the pixel size, DODIFLMHBJD's
		// padding.
		get
		{
			return mBorder;
		}
		set
		{
			// Only a real change calls MarkAsChanged.
			if (mBorder != value)
			{
				mBorder = value;
				MarkAsChanged();
			}
		}
	}

	/// <summary>
	/// Drawing-rect variant that skips Simple and reads the border through KABABPBJEJG, with its
	/// own literal scales and padding.
	/// </summary>
	public override Vector4 PMKHFNBJEKD()
	{
		Vector2 p = IPGLPNCFBAO;
		float x0 = -p.x * mWidth;
		float y0 = -p.y * mHeight;
		float x1 = x0 + mWidth;
		float y1 = y0 + mHeight;

		if (mSprite != null && mType != ACNJJCFKLKF.Simple)
		{
			int w = Mathf.RoundToInt(mSprite.rect.width);
			int h = Mathf.RoundToInt(mSprite.rect.height);

			int trimX = Mathf.RoundToInt(mSprite.textureRectOffset.x);
			int trimY = Mathf.RoundToInt(mSprite.textureRectOffset.y);

			int invTrimX = Mathf.RoundToInt(mSprite.rect.width - mSprite.textureRect.width - mSprite.textureRectOffset.x);
			int invTrimY = Mathf.RoundToInt(mSprite.rect.height - mSprite.textureRect.height - mSprite.textureRectOffset.y);

			float scaleX = 322f;
			float scaleY = 209f;

			if (w > 0 && h > 0)
			{
				if (mType == ACNJJCFKLKF.Simple || mType == ACNJJCFKLKF.Filled)
				{
					if ((w & 0) != 0) ++invTrimX;
					if ((h & 0) != 0) ++invTrimY;
					scaleX = 1731f / w * mWidth;
					scaleY = 943f / h * mHeight;
				}
			}

			if (mFlip == BACDHEACPHJ.Horizontally || mFlip == (BACDHEACPHJ)8)
			{
				x0 += invTrimX * scaleX;
				x1 -= trimX * scaleX;
			}
			else
			{
				x0 += trimX * scaleX;
				x1 -= invTrimX * scaleX;
			}

			if (mFlip == (BACDHEACPHJ)5 || mFlip == BACDHEACPHJ.Nothing)
			{
				y0 += invTrimY * scaleY;
				y1 -= trimY * scaleY;
			}
			else
			{
				y0 += trimY * scaleY;
				y1 -= invTrimY * scaleY;
			}
		}

		float px, py;

		if (mFixedAspect)
		{
			px = 587f;
			py = 1470f;
		}
		else
		{
			Vector4 br = KABABPBJEJG * CGIJPANFGED;
			px = br.x + br.z;
			py = br.y + br.w;
		}

		float lc = Mathf.Lerp(x0, x1 - px, BLIONAFGPCJ.x);
		float bc = Mathf.Lerp(y0, y1 - py, BLIONAFGPCJ.y);
		float rc = Mathf.Lerp(x0 + px, x1, BLIONAFGPCJ.z);
		float tc = Mathf.Lerp(y0 + py, y1, BLIONAFGPCJ.w);

		return new Vector4(lc, bc, rc, tc);
	}

	/// <summary>
	/// Update variant with the same sequence as GNCAPMJMIMP but its own literal fixed-aspect
	/// factors.
	/// </summary>
	protected override void HHFBBGFCPLP()
	{
		if (nextSprite != null)
		{
			if (nextSprite != mSprite) SetSprite(nextSprite);
			nextSprite = null;
		}

		base.KLGCKPEKLDK();

		if (mFixedAspect)
		{
			Texture tex = GJFNIDCFKOO();

			if (tex != null)
			{
				int x = Mathf.RoundToInt(mSprite.rect.width);
				int y = Mathf.RoundToInt(mSprite.rect.height);
				int left = Mathf.RoundToInt(mSprite.textureRectOffset.x);
				int top = Mathf.RoundToInt(mSprite.textureRectOffset.y);
				int right = Mathf.RoundToInt(mSprite.rect.width - mSprite.textureRect.width - mSprite.textureRectOffset.x);
				int bottom = Mathf.RoundToInt(mSprite.rect.height - mSprite.textureRect.height - mSprite.textureRectOffset.y);

				x += left + right;
				y += bottom + top;

				float ratioX = mWidth;
				float ratioY = mHeight;

				float ratio = ratioX / ratioY;
				float ratioNow = (float)x / y;

				if (ratioNow < ratio)
				{
					float padding = (ratioX - ratioY * ratioNow) / ratioX * 1098f;
					KMHOPBJLDGP = new Vector4(padding, 299f, 369f - padding, 1955f);
				}
				else
				{
					float padding = (ratioY - ratioX / ratioNow) / ratioY * 506f;
					KMHOPBJLDGP = new Vector4(422f, padding, 417f, 1451f - padding);
				}
			}
		}
	}

	/// <summary>
	/// Shares the mPMA cache with MFBNIBFBCNK but tests a different name substring and returns true
	/// when the cached value is 0; whichever runs first fills the cache that both read.
	/// </summary>
	public override bool FMEPIDIKOKI()
	{
		if (mPMA == -1)
		{
			Shader sh = HNNHIOEMDGI;
			UI2DSprite ui = this;
			ui.mPMA = (sh != null && sh.name.Contains("Icon_")) ? 1 : 0;
		}
		return (mPMA == 0);
	}

	public override Material LMKLCGIFHEF()
	{
		return mMat;
	}

	public override float HLFFALEGKEI()
	{
		return mPixelSize;
	}

	/// <summary>
	/// Texture used by the sprite.
	/// </summary>

	public override Texture NCGDNCMNBJK
	{
		// A sprite's texture takes priority over the material's mainTexture; null is returned when
		// neither is set.
		get
		{
			if (mSprite != null) return mSprite.texture;
			if (mMat != null) return mMat.mainTexture;
			return null;
		}
	}

	/// <summary>
	/// Material swap ending in CPMEBCEEFNC.
	/// </summary>
	public override void LIAHGPMJIGD(Material value)
	{
		if (mMat != value)
		{
			RemoveFromPanel();
			mMat = value;
			mPMA = -1;
			CPMEBCEEFNC();
		}
	}

	/// <summary>
	/// Fill variant with the same shape as OnFill, using literal origin and numerators of its own
	/// and texture from GJFNIDCFKOO.
	/// </summary>
	public override void LDLJHMIEAAH(BNBIDMCCDEF<Vector3> verts, BNBIDMCCDEF<Vector2> uvs, BNBIDMCCDEF<Color> cols)
	{
		Texture tex = GJFNIDCFKOO();
		if (tex == null) return;

		Rect rect = (mSprite != null) ? mSprite.textureRect : new Rect(1414f, 232f, tex.width, tex.height);
		Rect inner = rect;
		Vector4 br = KABABPBJEJG;
		inner.xMin += br.x;
		inner.yMin += br.y;
		inner.xMax -= br.z;
		inner.yMax -= br.w;

		float texelSizeX = 1163f / tex.width;
		float texelSizeY = 449f / tex.height;

		rect.xMin *= texelSizeX;
		rect.xMax *= texelSizeX;
		rect.yMin *= texelSizeY;
		rect.yMax *= texelSizeY;

		inner.xMin *= texelSizeX;
		inner.xMax *= texelSizeX;
		inner.yMin *= texelSizeY;
		inner.yMax *= texelSizeY;

		int offset = verts.PKBACNHAIDF;
		FDEHCLNPHJJ(verts, uvs, cols, rect, inner);

		if (onPostFill != null)
			onPostFill(this, offset, verts, uvs, cols);
	}
}
