/*
 * An abstract Unity component for UI rectangles, each of whose four edges can follow a target
 * transform. ResetAnchors resolves every anchor target into either a UIRect or a camera looked up
 * by layer. Update then runs an anchor pass at most once per frame: rects this one is anchored to
 * are updated first, and then the abstract JBGLILOIKOC lets the subclass apply the new edges. The
 * updateAnchors setting chooses whether that pass runs every frame or only after enabling or
 * resetting. After Start, rects also register with the nearest parent UIRect's child list, leave
 * it on disable or reparenting, and Invalidate pushes dirty flags down that list.
 */
using UnityEngine;

/// <summary>
/// Abstract UI rectangle with four anchor points, one for each side. The anchors can tie the edges of the
/// rectangle to other rectangles or to a camera's view, and they are updated in the proper order.
/// </summary>

public abstract class UIRect : MonoBehaviour
{
	/// <summary>
	/// A scratch array shared by every instance. GetSides fills and returns it when there is no
	/// camera, so a caller must copy the values before any other rect's GetSides overwrites them.
	/// </summary>
	static protected Vector3[] OHEIGDEACNF = new Vector3[4];

	/// <summary>
	/// One edge's anchor. The serialized target, relative and absolute values describe where the
	/// edge goes. rect and targetCam are runtime caches that ResetAnchors fills from target.
	/// </summary>
	[System.Serializable]
	public class AnchorPoint
	{
		public Transform target;
		/// <summary>
		/// A fraction along the target's span. The parameterless constructor leaves it at 0, and
		/// the right and top anchors are built with 1.
		/// </summary>
		public float relative = 0f;
		/// <summary>
		/// A whole-unit offset added to the relative point. The setters below round or floor their
		/// float input into it.
		/// </summary>
		public int absolute = 0;

		/// <summary>
		/// Set by ResetAnchors when target carries a UIRect, and null otherwise. When it is set,
		/// CDJMMCJHAGG updates that rect before this one.
		/// </summary>
		[System.NonSerialized] public UIRect rect;
		/// <summary>
		/// Set by FindCameraFor only when target is not a UIRect. PPMFICIAJEO uses it to map the
		/// target through its own camera's viewport.
		/// </summary>
		[System.NonSerialized] public Camera targetCam;

		/// <summary>
		/// Rounds abs to the nearest whole number by adding 0.5 and flooring. For example, 2.4
		/// gives 2, 2.6 gives 3, and -2.4 gives floor(-1.9), which is -2.
		/// </summary>
		public void FADOMPBHMIA(Transform newTarget, float rel, float abs)
		{
			target = newTarget;
			relative = rel;
			absolute = Mathf.FloorToInt(abs + 0.5f);
		}

		public AnchorPoint() { }
		public AnchorPoint(float rel) { relative = rel; }

		/// <summary>
		/// Same assignment pattern as the first overload, but a different constant is added to abs
		/// before flooring, so absolute ends up offset from abs by that constant.
		/// </summary>
		public void HJCAFGOCMCF(Transform newTarget, float rel, float abs)
		{
			target = newTarget;
			relative = rel;
			absolute = Mathf.FloorToInt(abs + 1213f);
		}

		public void LFCKJEGJIFI(float rel, float abs)
		{
			relative = rel;
			absolute = Mathf.FloorToInt(abs + 1544f);
		}

		public void DCLCNFFMHGN(float rel, float abs)
		{
			relative = rel;
			absolute = Mathf.FloorToInt(abs + 604f);
		}

		public void FCKPNJGGOGN(Transform newTarget, float rel, float abs)
		{
			target = newTarget;
			relative = rel;
			absolute = Mathf.FloorToInt(abs + 380f);
		}

		public void NLPDCKABNNM(float rel, float abs)
		{
			relative = rel;
			absolute = Mathf.FloorToInt(abs + 361f);
		}

		public void FLPDKBJMCBK(float rel, float abs)
		{
			relative = rel;
			absolute = Mathf.FloorToInt(abs + 1975f);
		}

		public void JFNAKEIENEM(float rel, float abs)
		{
			relative = rel;
			absolute = Mathf.FloorToInt(abs + 918f);
		}

		public void GKPKIEKCDAE(float rel, float abs)
		{
			relative = rel;
			absolute = Mathf.FloorToInt(abs + 285f);
		}

		public void EBPGFDBCDCH(float rel, float abs)
		{
			relative = rel;
			absolute = Mathf.FloorToInt(abs + 687f);
		}

		/// <summary>
		/// Sets relative and rounds abs to the nearest whole number, without touching target. The
		/// three-way choosers below use it.
		/// </summary>
		public void FADOMPBHMIA(float rel, float abs)
		{
			relative = rel;
			absolute = Mathf.FloorToInt(abs + 0.5f);
		}

		/// <summary>
		/// Picks the candidate whose offset has the smallest magnitude and stores it through one of
		/// the setters. A branch wins only when its offset is strictly smaller than both others, so
		/// ties fall through to the third candidate. With abs 5, -3 and 10, d1 is smallest and the
		/// second branch runs.
		/// </summary>
		public void FAMNPFIAAGF(float rel0, float rel1, float rel2, float abs0, float abs1, float abs2)
		{
			float d0 = Mathf.Abs(abs0);
			float d1 = Mathf.Abs(abs1);
			float d2 = Mathf.Abs(abs2);

			if (d0 < d1 && d0 < d2) FADOMPBHMIA(rel0, abs0);
			else if (d1 < d0 && d1 < d2) JFNAKEIENEM(rel1, abs1);
			else EBPGFDBCDCH(rel2, abs2);
		}

		/// <summary>
		/// Same nearest-offset choice as FAMNPFIAAGF, but every branch stores through FADOMPBHMIA,
		/// so the chosen offset is simply rounded. With offsets 2, 2 and 9, no branch is strictly
		/// smallest, so rel2 and 9 are stored.
		/// </summary>
		public void FHJPFPDLDOH(float rel0, float rel1, float rel2, float abs0, float abs1, float abs2)
		{
			float d0 = Mathf.Abs(abs0);
			float d1 = Mathf.Abs(abs1);
			float d2 = Mathf.Abs(abs2);

			if (d0 < d1 && d0 < d2) FADOMPBHMIA(rel0, abs0);
			else if (d1 < d0 && d1 < d2) FADOMPBHMIA(rel1, abs1);
			else FADOMPBHMIA(rel2, abs2);
		}

		public void AEMGEJHHLPJ(float rel0, float rel1, float rel2, float abs0, float abs1, float abs2)
		{
			float d0 = Mathf.Abs(abs0);
			float d1 = Mathf.Abs(abs1);
			float d2 = Mathf.Abs(abs2);

			if (d0 < d1 && d0 < d2) FLPDKBJMCBK(rel0, abs0);
			else if (d1 < d0 && d1 < d2) JFNAKEIENEM(rel1, abs1);
			else GKPKIEKCDAE(rel2, abs2);
		}

		/// <summary>
		/// Derives absolute so that the edge stays at localPos, given the current relative. With a
		/// UIRect target, the reference point is interpolated between two of its sides expressed in
		/// parent space. Otherwise it is the target's position, moved into parent space when parent
		/// is not null. Example: sides at x 0 and 200 with relative 0.5 give 100, and localPos 130
		/// gives floor(30.5), which is 30.
		/// </summary>
		public void FCCIMCJFNKE(Transform parent, float localPos)
		{
			if (rect)
			{
				// GetSides may return the shared static array, so its values are read here before
				// any other call can overwrite them.
				Vector3[] needSide = rect.GetSides(parent);
				float relativeValue = Mathf.Lerp(needSide[0].x, needSide[2].x, relative);
				absolute = Mathf.FloorToInt(localPos - relativeValue + 0.5f);
			}
			else
			{
				Vector3 position = target.position;
				if (parent != null) position = parent.InverseTransformPoint(position);
				absolute = Mathf.FloorToInt(localPos - position.x + 0.5f);
			}
		}

		public void IHKMHANGBOL(float rel0, float rel1, float rel2, float abs0, float abs1, float abs2)
		{
			float d0 = Mathf.Abs(abs0);
			float d1 = Mathf.Abs(abs1);
			float d2 = Mathf.Abs(abs2);

			if (d0 < d1 && d0 < d2) EBPGFDBCDCH(rel0, abs0);
			else if (d1 < d0 && d1 < d2) GKPKIEKCDAE(rel1, abs1);
			else JFNAKEIENEM(rel2, abs2);
		}

		public void PPMPEAPKEJL(float rel0, float rel1, float rel2, float abs0, float abs1, float abs2)
		{
			float d0 = Mathf.Abs(abs0);
			float d1 = Mathf.Abs(abs1);
			float d2 = Mathf.Abs(abs2);

			if (d0 < d1 && d0 < d2) GKPKIEKCDAE(rel0, abs0);
			else if (d1 < d0 && d1 < d2) FLPDKBJMCBK(rel1, abs1);
			else GKPKIEKCDAE(rel2, abs2);
		}

		/// <summary>
		/// Same structure as FCCIMCJFNKE, but it reads other side entries and adds fixed constants
		/// instead of the 0.5 rounding term. The methods of this form below differ only in those
		/// entries, the axis and the constants.
		/// </summary>
		public void HHCFBENMEAC(Transform parent, float localPos)
		{
			if (rect)
			{
				Vector3[] needSide = rect.GetSides(parent);
				float relativeValue = Mathf.Lerp(needSide[0].x, needSide[1].x, relative);
				absolute = Mathf.FloorToInt(localPos - relativeValue + 220f);
			}
			else
			{
				Vector3 position = target.position;
				if (parent != null) position = parent.InverseTransformPoint(position);
				absolute = Mathf.FloorToInt(localPos - position.x + 247f);
			}
		}

		/// <summary>
		/// Forwards fixed relative values to AEMGEJHHLPJ, so the caller supplies only the three
		/// candidate offsets.
		/// </summary>
		public void FFNKHACOBHB(float abs0, float abs1, float abs2)
		{
			AEMGEJHHLPJ(437f, 316f, 1093f, abs0, abs1, abs2);
		}

		public void NDEDDBOKEID(Transform parent, float localPos)
		{
			if (rect)
			{
				Vector3[] needSide = rect.GetSides(parent);
				float relativeValue = Mathf.Lerp(needSide[0].x, needSide[8].x, relative);
				absolute = Mathf.FloorToInt(localPos - relativeValue + 553f);
			}
			else
			{
				Vector3 position = target.position;
				if (parent != null) position = parent.InverseTransformPoint(position);
				absolute = Mathf.FloorToInt(localPos - position.x + 20f);
			}
		}

		public void KGFLCODILFE(Transform parent, float localPos)
		{
			if (rect)
			{
				Vector3[] needSide = rect.GetSides(parent);
				float relativeValue = Mathf.Lerp(needSide[5].y, needSide[1].y, relative);
				absolute = Mathf.FloorToInt(localPos - relativeValue + 381f);
			}
			else
			{
				Vector3 position = target.position;
				if (parent != null) position = parent.InverseTransformPoint(position);
				absolute = Mathf.FloorToInt(localPos - position.y + 1198f);
			}
		}

		/// <summary>
		/// Picks among relatives 0, 0.5 and 1, that is the start, middle and end of the target's
		/// span, whichever goes with the smallest offset. With offsets 40, -5 and -60, relative
		/// becomes 0.5 and absolute becomes -5.
		/// </summary>
		public void FHJPFPDLDOH(float abs0, float abs1, float abs2)
		{
			FHJPFPDLDOH(0f, 0.5f, 1f, abs0, abs1, abs2);
		}

		public void AFOKCCOKKEH(Transform parent, float localPos)
		{
			if (rect)
			{
				Vector3[] needSide = rect.GetSides(parent);
				float relativeValue = Mathf.Lerp(needSide[0].x, needSide[8].x, relative);
				absolute = Mathf.FloorToInt(localPos - relativeValue + 357f);
			}
			else
			{
				Vector3 position = target.position;
				if (parent != null) position = parent.InverseTransformPoint(position);
				absolute = Mathf.FloorToInt(localPos - position.x + 728f);
			}
		}

		public void NIFNMIOFGDP(float abs0, float abs1, float abs2)
		{
			FHJPFPDLDOH(918f, 434f, 147f, abs0, abs1, abs2);
		}

		public void ODPHBDKFJGN(Transform parent, float localPos)
		{
			if (rect)
			{
				Vector3[] needSide = rect.GetSides(parent);
				float relativeValue = Mathf.Lerp(needSide[1].x, needSide[1].x, relative);
				absolute = Mathf.FloorToInt(localPos - relativeValue + 337f);
			}
			else
			{
				Vector3 position = target.position;
				if (parent != null) position = parent.InverseTransformPoint(position);
				absolute = Mathf.FloorToInt(localPos - position.x + 405f);
			}
		}

		public void OKFCKKGFDOA(float abs0, float abs1, float abs2)
		{
			FAMNPFIAAGF(1465f, 1955f, 1112f, abs0, abs1, abs2);
		}

		public void EJLOMKKHKBD(float abs0, float abs1, float abs2)
		{
			PPMPEAPKEJL(1544f, 127f, 824f, abs0, abs1, abs2);
		}

		public void PMJIBCAOCJI(Transform parent, float localPos)
		{
			if (rect)
			{
				Vector3[] needSide = rect.GetSides(parent);
				float relativeValue = Mathf.Lerp(needSide[1].x, needSide[6].x, relative);
				absolute = Mathf.FloorToInt(localPos - relativeValue + 1045f);
			}
			else
			{
				Vector3 position = target.position;
				if (parent != null) position = parent.InverseTransformPoint(position);
				absolute = Mathf.FloorToInt(localPos - position.x + 1871f);
			}
		}

		/// <summary>
		/// Vertical counterpart of FCCIMCJFNKE. It interpolates the y of two side entries, or uses
		/// the target's y, and then rounds to the nearest whole number.
		/// </summary>
		public void BAGLGOPCIPK(Transform parent, float localPos)
		{
			if (rect)
			{
				Vector3[] needSide = rect.GetSides(parent);
				float relativeValue = Mathf.Lerp(needSide[3].y, needSide[1].y, relative);
				absolute = Mathf.FloorToInt(localPos - relativeValue + 0.5f);
			}
			else
			{
				Vector3 position = target.position;
				if (parent != null) position = parent.InverseTransformPoint(position);
				absolute = Mathf.FloorToInt(localPos - position.y + 0.5f);
			}
		}

		public void GHAPEIJOKOD(Transform parent, float localPos)
		{
			if (rect)
			{
				Vector3[] needSide = rect.GetSides(parent);
				float relativeValue = Mathf.Lerp(needSide[1].x, needSide[4].x, relative);
				absolute = Mathf.FloorToInt(localPos - relativeValue + 437f);
			}
			else
			{
				Vector3 position = target.position;
				if (parent != null) position = parent.InverseTransformPoint(position);
				absolute = Mathf.FloorToInt(localPos - position.x + 1489f);
			}
		}

		public void EPNPFHLMAHK(Transform parent, float localPos)
		{
			if (rect)
			{
				Vector3[] needSide = rect.GetSides(parent);
				float relativeValue = Mathf.Lerp(needSide[1].x, needSide[6].x, relative);
				absolute = Mathf.FloorToInt(localPos - relativeValue + 1749f);
			}
			else
			{
				Vector3 position = target.position;
				if (parent != null) position = parent.InverseTransformPoint(position);
				absolute = Mathf.FloorToInt(localPos - position.x + 1292f);
			}
		}

		public void OPELANBCKHA(Transform parent, float localPos)
		{
			if (rect)
			{
				Vector3[] needSide = rect.GetSides(parent);
				float relativeValue = Mathf.Lerp(needSide[7].y, needSide[1].y, relative);
				absolute = Mathf.FloorToInt(localPos - relativeValue + 1761f);
			}
			else
			{
				Vector3 position = target.position;
				if (parent != null) position = parent.InverseTransformPoint(position);
				absolute = Mathf.FloorToInt(localPos - position.y + 1198f);
			}
		}

		public void CHJFHFKMMLC(Transform parent, float localPos)
		{
			if (rect)
			{
				Vector3[] needSide = rect.GetSides(parent);
				float relativeValue = Mathf.Lerp(needSide[0].y, needSide[0].y, relative);
				absolute = Mathf.FloorToInt(localPos - relativeValue + 433f);
			}
			else
			{
				Vector3 position = target.position;
				if (parent != null) position = parent.InverseTransformPoint(position);
				absolute = Mathf.FloorToInt(localPos - position.y + 1707f);
			}
		}

		public void OEHBLOAEJBD(Transform parent, float localPos)
		{
			if (rect)
			{
				Vector3[] needSide = rect.GetSides(parent);
				float relativeValue = Mathf.Lerp(needSide[0].y, needSide[0].y, relative);
				absolute = Mathf.FloorToInt(localPos - relativeValue + 1522f);
			}
			else
			{
				Vector3 position = target.position;
				if (parent != null) position = parent.InverseTransformPoint(position);
				absolute = Mathf.FloorToInt(localPos - position.y + 1362f);
			}
		}

		public void BINEBCHLIDO(Transform parent, float localPos)
		{
			if (rect)
			{
				Vector3[] needSide = rect.GetSides(parent);
				float relativeValue = Mathf.Lerp(needSide[2].y, needSide[0].y, relative);
				absolute = Mathf.FloorToInt(localPos - relativeValue + 666f);
			}
			else
			{
				Vector3 position = target.position;
				if (parent != null) position = parent.InverseTransformPoint(position);
				absolute = Mathf.FloorToInt(localPos - position.y + 1311f);
			}
		}

		public void PLOPMDLIKAL(Transform parent, float localPos)
		{
			if (rect)
			{
				Vector3[] needSide = rect.GetSides(parent);
				float relativeValue = Mathf.Lerp(needSide[0].x, needSide[4].x, relative);
				absolute = Mathf.FloorToInt(localPos - relativeValue + 869f);
			}
			else
			{
				Vector3 position = target.position;
				if (parent != null) position = parent.InverseTransformPoint(position);
				absolute = Mathf.FloorToInt(localPos - position.x + 1410f);
			}
		}

		public void GKDEONNEAOK(Transform parent, float localPos)
		{
			if (rect)
			{
				Vector3[] needSide = rect.GetSides(parent);
				float relativeValue = Mathf.Lerp(needSide[0].x, needSide[8].x, relative);
				absolute = Mathf.FloorToInt(localPos - relativeValue + 1563f);
			}
			else
			{
				Vector3 position = target.position;
				if (parent != null) position = parent.InverseTransformPoint(position);
				absolute = Mathf.FloorToInt(localPos - position.x + 1159f);
			}
		}

		public void OGMMLENEPKF(Transform parent, float localPos)
		{
			if (rect)
			{
				Vector3[] needSide = rect.GetSides(parent);
				float relativeValue = Mathf.Lerp(needSide[1].x, needSide[4].x, relative);
				absolute = Mathf.FloorToInt(localPos - relativeValue + 1484f);
			}
			else
			{
				Vector3 position = target.position;
				if (parent != null) position = parent.InverseTransformPoint(position);
				absolute = Mathf.FloorToInt(localPos - position.x + 1718f);
			}
		}

		public void HCNOBOPCLMC(Transform newTarget, float rel, float abs)
		{
			target = newTarget;
			relative = rel;
			absolute = Mathf.FloorToInt(abs + 1635f);
		}

		public void JNBNBAODIMI(Transform parent, float localPos)
		{
			if (rect)
			{
				Vector3[] needSide = rect.GetSides(parent);
				float relativeValue = Mathf.Lerp(needSide[0].x, needSide[7].x, relative);
				absolute = Mathf.FloorToInt(localPos - relativeValue + 98f);
			}
			else
			{
				Vector3 position = target.position;
				if (parent != null) position = parent.InverseTransformPoint(position);
				absolute = Mathf.FloorToInt(localPos - position.x + 222f);
			}
		}

		public void PHODINNDMNI(float abs0, float abs1, float abs2)
		{
			FAMNPFIAAGF(1567f, 1388f, 448f, abs0, abs1, abs2);
		}

		public void AJEKIKMAFMM(Transform newTarget, float rel, float abs)
		{
			target = newTarget;
			relative = rel;
			absolute = Mathf.FloorToInt(abs + 456f);
		}

		/// <summary>
		/// Returns the target's sides in relativeTo's space. A cached UIRect wins; failing that, a
		/// Camera on the target is handed to HHJELGEOCHH.OIBIGCMFDIF. It returns null when there is
		/// no target, or neither is present. rect is filled only by ResetAnchors, so before that
		/// call the UIRect branch is skipped.
		/// </summary>
		public Vector3[] BBBLLIIHHBK(Transform relativeTo)
		{
			if (target != null)
			{
				if (rect != null) return rect.GetSides(relativeTo);
				if (target.GetComponent<Camera>() != null) return HHJELGEOCHH.OIBIGCMFDIF(target.GetComponent<Camera>(), relativeTo);
			}
			return null;
		}

		/// <summary>
		/// Body identical to BBBLLIIHHBK, as are the remaining sides getters below.
		/// </summary>
		public Vector3[] IMBHOFFANPK(Transform relativeTo)
		{
			if (target != null)
			{
				if (rect != null) return rect.GetSides(relativeTo);
				if (target.GetComponent<Camera>() != null) return HHJELGEOCHH.OIBIGCMFDIF(target.GetComponent<Camera>(), relativeTo);
			}
			return null;
		}

		public Vector3[] HLPFCONGLPO(Transform relativeTo)
		{
			if (target != null)
			{
				if (rect != null) return rect.GetSides(relativeTo);
				if (target.GetComponent<Camera>() != null) return HHJELGEOCHH.OIBIGCMFDIF(target.GetComponent<Camera>(), relativeTo);
			}
			return null;
		}

		public Vector3[] HIEHFBDHMIF(Transform relativeTo)
		{
			if (target != null)
			{
				if (rect != null) return rect.GetSides(relativeTo);
				if (target.GetComponent<Camera>() != null) return HHJELGEOCHH.OIBIGCMFDIF(target.GetComponent<Camera>(), relativeTo);
			}
			return null;
		}

		public Vector3[] HEOALKIMDGG(Transform relativeTo)
		{
			if (target != null)
			{
				if (rect != null) return rect.GetSides(relativeTo);
				if (target.GetComponent<Camera>() != null) return HHJELGEOCHH.OIBIGCMFDIF(target.GetComponent<Camera>(), relativeTo);
			}
			return null;
		}

		public Vector3[] BHEKIGPDKNK(Transform relativeTo)
		{
			if (target != null)
			{
				if (rect != null) return rect.GetSides(relativeTo);
				if (target.GetComponent<Camera>() != null) return HHJELGEOCHH.OIBIGCMFDIF(target.GetComponent<Camera>(), relativeTo);
			}
			return null;
		}

		public Vector3[] OIBIGCMFDIF(Transform relativeTo)
		{
			if (target != null)
			{
				if (rect != null) return rect.GetSides(relativeTo);
				if (target.GetComponent<Camera>() != null) return HHJELGEOCHH.OIBIGCMFDIF(target.GetComponent<Camera>(), relativeTo);
			}
			return null;
		}

		public Vector3[] FHDDMFALJBJ(Transform relativeTo)
		{
			if (target != null)
			{
				if (rect != null) return rect.GetSides(relativeTo);
				if (target.GetComponent<Camera>() != null) return HHJELGEOCHH.OIBIGCMFDIF(target.GetComponent<Camera>(), relativeTo);
			}
			return null;
		}
	}

	/// <summary>
	/// When to update the widget's anchors.
	/// </summary>

	public enum MEKMDBDHMPH
	{
		OnEnable,
		OnUpdate,
		OnStart,
	}

	/// <summary>
	/// Left anchor point.
	/// </summary>

	public AnchorPoint leftAnchor = new AnchorPoint();

	/// <summary>
	/// Right anchor point.
	/// </summary>

	public AnchorPoint rightAnchor = new AnchorPoint(1f);

	/// <summary>
	/// Bottom anchor point.
	/// </summary>

	public AnchorPoint bottomAnchor = new AnchorPoint();

	/// <summary>
	/// Top anchor point.
	/// </summary>

	public AnchorPoint topAnchor = new AnchorPoint(1f);

	/// <summary>
	/// When to update the widget's anchors. OnUpdate
	/// will result in positions being updated every frame. OnStart will result in positions being updated
	/// only in the beginning, allowing you to still control the position via script, but get the
	/// benefit of anchoring as long as the sizes of the widgets don't change. OnEnable will only be
	/// anchored when the widget is initially enabled, without updating every frame.
	/// </summary>

	public MEKMDBDHMPH updateAnchors = MEKMDBDHMPH.OnUpdate;

	/// <summary>
	/// Cached gameObject and transform. Awake sets them, and JNBMNLEDGFF and AMAGNKDMAAI refill
	/// them lazily if they are still null.
	/// </summary>
	[System.NonSerialized] protected GameObject HANMKMEPGCE;
	[System.NonSerialized] protected Transform BNGJADBNKFJ;

	/// <summary>
	/// Whether all four sides are anchored.
	/// </summary>

	public bool IHIOIAGKLAB { get { return leftAnchor.target && rightAnchor.target && topAnchor.target && bottomAnchor.target; } }

	/// <summary>
	/// Whether one of the horizontal sides is anchored.
	/// </summary>

	public virtual bool GKLJAKDHPCK { get { return (leftAnchor.target || rightAnchor.target); } }

	/// <summary>
	/// Whether one of the vertical sides is anchored.
	/// </summary>

	public virtual bool FLGMLLCINFJ { get { return (bottomAnchor.target || topAnchor.target); } }

	/// <summary>
	/// Whether the anchors of this rectangle may be used.
	/// </summary>

	public virtual bool OHFDIIFLLIM { get { return true; } }

	/// <summary>
	/// Child rects registered through FBHFNDHBNGJ and ParentHasChanged and removed in OnDisable.
	/// Invalidate walks the first PKBACNHAIDF entries of OPJKCFFOIAO.
	/// </summary>
	[System.NonSerialized] protected BNBIDMCCDEF<UIRect> LJOOEOLJGKH = new BNBIDMCCDEF<UIRect>();
	/// <summary>
	/// Dirty flag. It starts true and is set again by Invalidate and by FBHFNDHBNGJ.
	/// </summary>
	[System.NonSerialized] protected bool FIFMMMEHDML = true;
	/// <summary>
	/// Forces one anchor pass in Update even when updateAnchors is not OnUpdate. ResetAnchors,
	/// UpdateAnchors and OnEnable (in OnEnable mode) set it, and CDJMMCJHAGG clears it.
	/// </summary>
	[System.NonSerialized] private bool mUpdateAnchors = true;
	/// <summary>
	/// Frame of the last anchor pass. -1 means none yet, so the next Update always runs. It also
	/// stops a rect that is reached through several anchors from being updated twice in one frame.
	/// </summary>
	[System.NonSerialized] private int mUpdateFrame = -1;
	[System.NonSerialized] public float finalAlpha = 1f;

	public GameObject JNBMNLEDGFF
	{
		get
		{
			if (HANMKMEPGCE == null) HANMKMEPGCE = gameObject;
			return HANMKMEPGCE;
		}
	}

	public Transform AMAGNKDMAAI
	{
		get
		{
			if (BNGJADBNKFJ == null)
				BNGJADBNKFJ = transform;
			return BNGJADBNKFJ;
		}
	}

	/// <summary>
	/// Reading the camera first makes sure ResetAnchors has run, because ResetAnchors is what
	/// assigns IAKAEEILFME.
	/// </summary>
	public Camera JHBFGGFCPEI
	{
		get
		{
			if (!mAnchorsCached) ResetAnchors();
			return IAKAEEILFME;
		}
	}

	/// <summary>
	/// Parent rectangle in the hierarchy.
	/// </summary>

	public UIRect LLMJDACPEOM
	{
		get
		{
			// HJIGMBOFAHB records that the lookup has been done, even when it found nothing.
			// FBHFNDHBNGJ, OnDisable and ParentHasChanged clear it so the lookup runs again.
			if (!HJIGMBOFAHB)
			{
				HJIGMBOFAHB = true;
				// The search begins at the parent transform rather than at this rect's own
				// transform.
				mParent = HHJELGEOCHH.ANAJLGLJFFH<UIRect>(AMAGNKDMAAI.parent);
			}
			return mParent;
		}
	}

	/// <summary>
	/// First parent that has a UIRoot.
	/// </summary>

	public UIRoot NAJMNIACKFA
	{
		get
		{
			// If there is a parent rect, its root is used, so a chain of rects shares one root.
			// mParent is safe to read here because the getter call just filled it.
			if (LLMJDACPEOM != null) return mParent.NAJMNIACKFA;
			// Only a rect with no parent rect searches from its own transform, and the result,
			// even null, is cached until mRootSet is cleared.
			if (!mRootSet) { mRootSet = true; mRoot = HHJELGEOCHH.ANAJLGLJFFH<UIRoot>(AMAGNKDMAAI); }
			return mRoot;
		}
	}

	/// <summary>
	/// Whether the rectangle has been anchored.
	/// </summary>

	public bool PNCEAEEBBEI { get { return (leftAnchor.target || rightAnchor.target || topAnchor.target || bottomAnchor.target) && OHFDIIFLLIM; } }

	[System.NonSerialized] private UIRoot mRoot = null;
	[System.NonSerialized] private UIRect mParent = null;
	[System.NonSerialized] private bool mRootSet = false;
	[System.NonSerialized] protected bool HJIGMBOFAHB = false;
	[System.NonSerialized] protected Camera IAKAEEILFME = null;
	/// <summary>
	/// False after Awake and true from Start on. OnEnable re-subscribes to the parent only once
	/// Start has done the first subscription.
	/// </summary>
	protected bool NFABIENMGLN = false;
	/// <summary>
	/// False until ResetAnchors runs. Update and the camera getter check it and resolve anchors
	/// lazily.
	/// </summary>
	[System.NonSerialized] private bool mAnchorsCached = false;

	/// <summary>
	/// Distance from the camera to the plane of the rectangle.
	/// </summary>

	protected float MPNIMFFIEAE
	{
		// For a perspective camera, a ray cast from the camera along its forward axis is tested
		// against the rect's plane, and the hit distance is returned. An orthographic camera or a
		// ray that misses falls back to the midpoint of the clip range: near 0.3 and far 1000 give
		// 500.15. Without a camera the result is 0.
		get
		{
			if (JHBFGGFCPEI == null) return 0f;

			if (!IAKAEEILFME.orthographic)
			{
				Transform t = AMAGNKDMAAI;
				Transform cameraTrans = IAKAEEILFME.transform;
				// The plane goes through the rect's position, with its normal along the rect's
				// back axis.
				Plane plane = new Plane(t.rotation * Vector3.back, t.position);
				Ray ray = new Ray(cameraTrans.position, cameraTrans.rotation * Vector3.forward);
				float dist;
				if (plane.Raycast(ray, out dist)) return dist;
			}
			return Mathf.Lerp(IAKAEEILFME.nearClipPlane, IAKAEEILFME.farClipPlane, 0.5f);
		}
	}

	public abstract float LCOMJCFGAHH { get; set; }

	public abstract Vector3[] LCGPKJEJDID { get; }

	public abstract Vector3[] IJNDEEHMCKE { get; }

	/// <summary>
	/// Mark the rectangle as dirty.
	/// </summary>

	public virtual void Invalidate (bool includeChildren)
	{
		FIFMMMEHDML = true;
		if (includeChildren)
		{
			for (int i = 0; i < LJOOEOLJGKH.PKBACNHAIDF; ++i)
			{
				LJOOEOLJGKH.OPJKCFFOIAO[i].Invalidate(true);
			}
		}
	}

	/// <summary>
	/// Calculate the combined alpha value from this rect all the way to the top.
	/// </summary>

	public abstract float CalculateFinalAlpha (int frameID);

	/// <summary>
	/// Get the sides of the rectangle relative to the specified transform.
	/// </summary>

	public virtual Vector3[] GetSides (Transform relativeTo)
	{
		// With a camera, the sides come from the camera's view at the plane distance from
		// MPNIMFFIEAE.
		if (JHBFGGFCPEI != null)
			return HHJELGEOCHH.OIBIGCMFDIF(IAKAEEILFME, MPNIMFFIEAE, relativeTo);

		// Without a camera the rect has no extent here, so all four entries are its own position,
		// converted into relativeTo's space when one is given.
		Vector3 pos = AMAGNKDMAAI.position;
		for (int i = 0; i < 4; ++i) OHEIGDEACNF[i] = pos;
		if (relativeTo != null)
			for (int i = 0; i < 4; ++i) OHEIGDEACNF[i] = relativeTo.InverseTransformPoint(OHEIGDEACNF[i]);
		return OHEIGDEACNF;
	}

	/// <summary>
	/// Position of the anchor's target as seen through this rectangle's camera.
	/// </summary>

	protected Vector3 PPMFICIAJEO (AnchorPoint ac, Transform trans)
	{
		// Falls back to the current local position when either this rect or the anchor has no
		// camera. ac.target must not be null once both cameras exist.
		if (JHBFGGFCPEI == null || ac.targetCam == null) return AMAGNKDMAAI.localPosition;

		Rect rect = ac.targetCam.rect;
		// The target's viewport point is relative to its camera's own rect. Scaling by that rect's
		// size and adding its offset turns it into full-screen viewport coordinates. For example,
		// x 0.5 inside a rect at x 0.5 with width 0.5 becomes 0.75.
		Vector3 pos = ac.targetCam.WorldToViewportPoint(ac.target.position);
		Vector3 vp = new Vector3(pos.x * rect.width + rect.x, pos.y * rect.height + rect.y, pos.z);
		vp = IAKAEEILFME.ViewportToWorldPoint(vp);
		if (trans != null) vp = trans.InverseTransformPoint(vp);
		// Rounds the result to whole units, matching the integer absolute offsets.
		vp.x = Mathf.Floor(vp.x + 0.5f);
		vp.y = Mathf.Floor(vp.y + 0.5f);
		return vp;
	}

	/// <summary>
	/// Reset the update frame and subscribe to the parent again if already started.
	/// </summary>

	protected virtual void OnEnable ()
	{
		// Cleared so that the next Update runs a pass. In OnEnable mode the anchors are also
		// re-resolved and a pass is forced.
		mUpdateFrame = -1;
		if (updateAnchors == MEKMDBDHMPH.OnEnable) { mAnchorsCached = false; mUpdateAnchors = true; }
		if (NFABIENMGLN) FBHFNDHBNGJ();
		mUpdateFrame = -1;
	}

	/// <summary>
	/// Subscribe to the parent rectangle.
	/// </summary>

	protected virtual void FBHFNDHBNGJ()
	{
		// Clears the cached parent and root so that LLMJDACPEOM looks again, and then adds this
		// rect to the new parent's child list.
		FIFMMMEHDML = true;
		mRootSet = false;
		HJIGMBOFAHB = false;
		if (LLMJDACPEOM != null) mParent.LJOOEOLJGKH.AAADNKBMFFO(this);
	}

	/// <summary>
	/// Clear references.
	/// </summary>

	protected virtual void OnDisable ()
	{
		// Leaves the parent's child list and drops the cached parent and root. OnEnable
		// re-registers once Start has run.
		if (mParent) mParent.LJOOEOLJGKH.GGAAPHFOFOJ(this);
		mParent = null;
		mRoot = null;
		mRootSet = false;
		HJIGMBOFAHB = false;
	}

	protected virtual void Awake ()
	{
		NFABIENMGLN = false;
		HANMKMEPGCE = gameObject;
		BNGJADBNKFJ = transform;
	}

	/// <summary>
	/// Start runs after Awake, so the cached gameObject and transform exist. The subscription
	/// happens before the abstract EJCAJCFBAGJ, so the subclass sees a registered parent.
	/// </summary>
	protected void Start ()
	{
		NFABIENMGLN = true;
		FBHFNDHBNGJ();
		EJCAJCFBAGJ();
	}

	protected abstract void EJCAJCFBAGJ ();

	/// <summary>
	/// Public so that CDJMMCJHAGG can update the rects it is anchored to. Without the frame check,
	/// each of those calls would run the pass again.
	/// </summary>
	public void Update ()
	{
		if (!mAnchorsCached) ResetAnchors();

		int frame = Time.frameCount;

		if (mUpdateFrame != frame)
		{
			if (updateAnchors == MEKMDBDHMPH.OnUpdate || mUpdateAnchors)
				CDJMMCJHAGG(frame);
			// Runs on every Update call where mUpdateFrame differs from the current frame, whether
			// or not an anchor pass happened.
			OLFEOOLEDEG();
		}
	}

	/// <summary>
	/// Update the anchored rectangle.
	/// </summary>

	protected void CDJMMCJHAGG (int frame)
	{
		// mUpdateFrame is recorded before any target is updated. If two rects anchor to each
		// other, the inner Update call then sees the current frame and returns, so the calls
		// cannot recurse without end.
		mUpdateFrame = frame;
		mUpdateAnchors = false;

		bool hasChanged = false;

		// Edges are handled in the order left, bottom, right, top. Each target rect is updated
		// first if it has not been this frame, so this rect reads settled positions.
		if (leftAnchor.target)
		{
			hasChanged = true;
			if (leftAnchor.rect != null && leftAnchor.rect.mUpdateFrame != frame) leftAnchor.rect.Update();
		}

		if (bottomAnchor.target)
		{
			hasChanged = true;
			if (bottomAnchor.rect != null && bottomAnchor.rect.mUpdateFrame != frame) bottomAnchor.rect.Update();
		}

		if (rightAnchor.target)
		{
			hasChanged = true;
			if (rightAnchor.rect != null && rightAnchor.rect.mUpdateFrame != frame) rightAnchor.rect.Update();
		}

		if (topAnchor.target)
		{
			hasChanged = true;
			if (topAnchor.rect != null && topAnchor.rect.mUpdateFrame != frame) topAnchor.rect.Update();
		}

		// hasChanged only means some edge has a target, not that anything moved. JBGLILOIKOC runs
		// on every pass for an anchored rect.
		if (hasChanged) JBGLILOIKOC();
	}

	protected virtual void OLFEOOLEDEG () { }

	/// <summary>
	/// Update the anchors right away if the rectangle is anchored.
	/// </summary>

	public void UpdateAnchors ()
	{
		if (PNCEAEEBBEI)
		{
			// Clears mUpdateFrame and forces a pass right away, even if one already ran this
			// frame.
			mUpdateFrame = -1;
			mUpdateAnchors = true;
			CDJMMCJHAGG(Time.frameCount);
		}
	}

	/// <summary>
	/// Anchor this rectangle to the specified object.
	/// </summary>

	public void SetAnchor (Transform t)
	{
		// Only the targets change, so each edge keeps its existing relative and absolute values. A
		// null target unanchors the rect, and UpdateAnchors then does nothing.
		leftAnchor.target = t;
		rightAnchor.target = t;
		topAnchor.target = t;
		bottomAnchor.target = t;
		ResetAnchors();
		UpdateAnchors();
	}

	/// <summary>
	/// Anchor this rectangle to the specified object.
	/// </summary>

	public void SetAnchor (GameObject go)
	{
		Transform t = (go != null) ? go.transform : null;
		leftAnchor.target = t;
		rightAnchor.target = t;
		topAnchor.target = t;
		bottomAnchor.target = t;
		ResetAnchors();
		UpdateAnchors();
	}

	/// <summary>
	/// Anchor this rectangle to the specified object.
	/// </summary>

	public void SetAnchor (GameObject go, int left, int bottom, int right, int top)
	{
		Transform t = (go != null) ? go.transform : null;
		leftAnchor.target = t;
		rightAnchor.target = t;
		topAnchor.target = t;
		bottomAnchor.target = t;
		// Relatives 0 and 1 pin the edges to the target's own edges, and the integers become pixel
		// insets from them.
		leftAnchor.relative = 0f;
		rightAnchor.relative = 1f;
		bottomAnchor.relative = 0f;
		topAnchor.relative = 1f;
		leftAnchor.absolute = left;
		rightAnchor.absolute = right;
		bottomAnchor.absolute = bottom;
		topAnchor.absolute = top;
		ResetAnchors();
		UpdateAnchors();
	}

	/// <summary>
	/// Anchor this rectangle to the specified object.
	/// </summary>

	public void SetAnchor (GameObject go, float left, float bottom, float right, float top)
	{
		Transform t = (go != null) ? go.transform : null;
		leftAnchor.target = t;
		rightAnchor.target = t;
		topAnchor.target = t;
		bottomAnchor.target = t;
		leftAnchor.relative = left;
		rightAnchor.relative = right;
		bottomAnchor.relative = bottom;
		topAnchor.relative = top;
		// Offsets are zeroed, so the edges sit exactly at the given fractions of the target's
		// span.
		leftAnchor.absolute = 0;
		rightAnchor.absolute = 0;
		bottomAnchor.absolute = 0;
		topAnchor.absolute = 0;
		ResetAnchors();
		UpdateAnchors();
	}

	/// <summary>
	/// Anchor this rectangle to the specified object with relative and absolute values for each side.
	/// </summary>

	public void SetAnchor (GameObject go, float left, int leftOffset, float bottom, int bottomOffset, float right, int rightOffset, float top, int topOffset)
	{
		Transform t = (go != null) ? go.transform : null;
		leftAnchor.target = t;
		rightAnchor.target = t;
		topAnchor.target = t;
		bottomAnchor.target = t;
		leftAnchor.relative = left;
		rightAnchor.relative = right;
		bottomAnchor.relative = bottom;
		topAnchor.relative = top;
		leftAnchor.absolute = leftOffset;
		rightAnchor.absolute = rightOffset;
		bottomAnchor.absolute = bottomOffset;
		topAnchor.absolute = topOffset;
		ResetAnchors();
		UpdateAnchors();
	}

	/// <summary>
	/// Anchor this rectangle to its parent with relative and absolute values for each side.
	/// </summary>

	public void SetAnchor (float left, int leftOffset, float bottom, int bottomOffset, float right, int rightOffset, float top, int topOffset)
	{
		// Anchors to the parent transform, which is null for a root object; in that case the rect
		// is left unanchored.
		Transform t = AMAGNKDMAAI.parent;
		leftAnchor.target = t;
		rightAnchor.target = t;
		topAnchor.target = t;
		bottomAnchor.target = t;
		leftAnchor.relative = left;
		rightAnchor.relative = right;
		bottomAnchor.relative = bottom;
		topAnchor.relative = top;
		leftAnchor.absolute = leftOffset;
		rightAnchor.absolute = rightOffset;
		bottomAnchor.absolute = bottomOffset;
		topAnchor.absolute = topOffset;
		ResetAnchors();
		UpdateAnchors();
	}

	/// <summary>
	/// Anchor the rectangle to its parent at the given pixel position and size.
	/// </summary>

	public void SetScreenRect (int left, int top, int width, int height)
	{
		// Left and right are measured from the parent's left edge, and top and bottom downward
		// from its top edge. With left 10, top 20, width 100 and height 50, the offsets are left
		// 10, right 110, top -20 and bottom -70, which spans 100 by 50.
		SetAnchor(0f, left, 1f, -top - height, 0f, left + width, 1f, -top);
	}

	/// <summary>
	/// Force-reset all anchor targets.
	/// </summary>

	public void ResetAnchors ()
	{
		// Each anchor's rect is filled before FindCameraFor runs, because FindCameraFor reads rect
		// to decide whether a camera is needed. The rect's own camera comes from its layer.
		mAnchorsCached = true;
		leftAnchor.rect = (leftAnchor.target != null) ? leftAnchor.target.GetComponent<UIRect>() : null;
		bottomAnchor.rect = (bottomAnchor.target != null) ? bottomAnchor.target.GetComponent<UIRect>() : null;
		rightAnchor.rect = (rightAnchor.target != null) ? rightAnchor.target.GetComponent<UIRect>() : null;
		topAnchor.rect = (topAnchor.target != null) ? topAnchor.target.GetComponent<UIRect>() : null;
		IAKAEEILFME = HHJELGEOCHH.PICLJGLKDBA(JNBMNLEDGFF.layer);
		FindCameraFor(leftAnchor);
		FindCameraFor(bottomAnchor);
		FindCameraFor(rightAnchor);
		FindCameraFor(topAnchor);
		// Makes the next Update run a pass with the newly resolved targets.
		mUpdateAnchors = true;
	}

	/// <summary>
	/// Update the anchors and reset all anchors.
	/// </summary>

	public void ResetAndUpdateAnchors () { ResetAnchors(); UpdateAnchors(); }

	private void FindCameraFor (AnchorPoint anchor)
	{
		// Targets that are UIRects are positioned through their sides, so only non-UIRect targets
		// get a camera, looked up from the target's layer.
		if (anchor.target == null || anchor.rect != null)
		{
			anchor.targetCam = null;
		}
		else
		{
			anchor.targetCam = HHJELGEOCHH.PICLJGLKDBA(anchor.target.gameObject.layer);
		}
	}

	protected abstract void JBGLILOIKOC ();

	/// <summary>
	/// Call this when the parent of this transform has changed.
	/// </summary>

	public virtual void ParentHasChanged ()
	{
		// Looks up the parent again. The rect moves between child lists only when the parent
		// actually changed, and mRootSet is cleared so that the root is found again under the new
		// parent.
		HJIGMBOFAHB = false;
		UIRect p = HHJELGEOCHH.ANAJLGLJFFH<UIRect>(AMAGNKDMAAI.parent);

		if (mParent != p)
		{
			if (mParent) mParent.LJOOEOLJGKH.GGAAPHFOFOJ(this);
			mParent = p;
			if (mParent) mParent.LJOOEOLJGKH.AAADNKBMFFO(this);
			mRootSet = false;
		}
	}

	public abstract void SetRect (float x, float y, float width, float height);
}
