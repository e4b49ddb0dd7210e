using UnityEngine;

/// <summary>
/// Moves the transform's position to match the parent. It works kind of like SpringPosition, but... laggy.
/// </summary>

public class LagPosition : MonoBehaviour
{
	public Vector3 speed = new Vector3(10f, 10f, 10f);
	public bool ignoreTimeScale = false;

	Transform mTrans;
	Vector3 mRelative;
	Vector3 mAbsolute;
	bool mStarted = false;


	/// <summary>
	/// Reset the position used in calculation to be current.
	/// </summary>

	public void ResetPosition ()
	{
		mAbsolute = mTrans.position;
		mRelative = mTrans.localPosition;
	}


	/// <summary>
	/// Callback triggered when the parent's spring finishes.
	/// </summary>

	public void OnRepositionEnd () { UpdatePosition(1000f); }


	void Start ()
	{
		mStarted = true;
		ResetPosition();
	}


	/// <summary>
	/// Skipped before Start so the first re-base happens once Start runs.
	/// </summary>
	void OnEnable () { if (mStarted) ResetPosition(); }


	void Update () { UpdatePosition(ignoreTimeScale ? RealTime.GMBKMAFPBDP : Time.deltaTime); }


	void Awake () { mTrans = transform; }


	void UpdatePosition(float delta)
	{
		Transform parent = mTrans.parent;

		if (parent != null)
		{
			// Target is the stored local offset rotated by the parent and added to its position,
			// so the element trails the parent's movement and rotation; parent scale is not
			// applied.
			Vector3 rel = parent.position + parent.rotation * mRelative;

			// Each axis closes a fraction delta*speed of the gap, clamped to 1, so at speed 10 and
			// delta 0.016 it moves 16% of the way.
			mAbsolute.x = Mathf.Lerp(mAbsolute.x, rel.x, Mathf.Clamp01(delta * speed.x));
			mAbsolute.y = Mathf.Lerp(mAbsolute.y, rel.y, Mathf.Clamp01(delta * speed.y));
			mAbsolute.z = Mathf.Lerp(mAbsolute.z, rel.z, Mathf.Clamp01(delta * speed.z));

			mTrans.position = mAbsolute;
		}
	}
}
