/*
 * Sets up a tiny kinematic, gravity-free 2D trigger circle, then copies the Reference transform's
 * position and rotation every frame.
 */
using UnityEngine;

[AddComponentMenu( "" )]
[RequireComponent( typeof( CircleCollider2D ) )]
[RequireComponent( typeof( Rigidbody2D ) )]
public class AmplifyColorTriggerProxy2D : AmplifyColorTriggerProxyBase
{
	CircleCollider2D m_collider;
	Rigidbody2D m_rigidbody;

	void Start()
	{
		m_collider = GetComponent<CircleCollider2D>();
		m_collider.radius = 0.01f;
		m_collider.isTrigger = true;
		m_rigidbody = GetComponent<Rigidbody2D>();
		m_rigidbody.gravityScale = 0f;
		m_rigidbody.isKinematic = true;
	}

	void LateUpdate()
	{
		// Running in LateUpdate means the copy sees Reference's pose after this frame's Update
		// calls.
		transform.position = Reference.position;
		transform.rotation = Reference.rotation;
	}
}
