/*
 * Spins the object by rotationsPerSecond. Start caches the transform and any Rigidbody. With a
 * Rigidbody the spin runs in FixedUpdate through MoveRotation; without one it runs in Update on
 * the transform, using RealTime when ignoreTimeScale is set.
 */
using UnityEngine;

/// <summary>
/// Rotates the attached transform at the specified rotations per second.
/// </summary>

[AddComponentMenu("NGUI/Examples/Spin")]
public class Spin : MonoBehaviour
{
	/// <summary>
	/// Scaling by 360 turns rotations into degrees: 0.1 rotations per second over 0.5 s gives 18
	/// degrees about Y.
	/// </summary>
	public void ApplyDelta ( float delta ) { delta *= 360f;
		Quaternion offset = Quaternion.Euler( rotationsPerSecond * delta );
		if ( mRigidbody == null ) {
			mTransform.rotation = mTransform.rotation * offset;
			 } else {
		mRigidbody.MoveRotation( mRigidbody.rotation * offset ); }  }
	public Vector3 rotationsPerSecond = new Vector3(0f, 0.1f, 0f);
	public bool ignoreTimeScale = false;
	private Rigidbody mRigidbody;
	private Transform mTransform;
	private void Start () {
		mTransform = transform;
		mRigidbody = GetComponent<Rigidbody>();
		 }
	private void Update () { if ( mRigidbody == null ) {
		ApplyDelta( ignoreTimeScale ? RealTime.deltaTime : Time.deltaTime );
		 }  }
	private void FixedUpdate () { if ( mRigidbody != null ) {
		ApplyDelta( Time.deltaTime );
		 }  }
}
