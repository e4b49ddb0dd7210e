// Stand-in for Amplify Color: a colour volume's look (LUT, exposure), how fast the camera blends into it and its priority over overlapping volumes.
using UnityEngine;

public class AmplifyColorVolumeBase : MonoBehaviour
{
	public Texture LutTexture;
	public float Exposure = 1f;
	public float EnterBlendTime = 1f;
	public int Priority = 0;
}

// The camera's trigger: a tiny kinematic sphere that follows its reference so the volumes' boxes report it entering and leaving.
[AddComponentMenu("")]
[RequireComponent(typeof(SphereCollider))]
[RequireComponent(typeof(Rigidbody))]
public class AmplifyColorTriggerProxy : AmplifyColorTriggerProxyBase
{
	SphereCollider m_collider;
	Rigidbody m_rigidbody;

	void Start()
	{
		m_collider = GetComponent<SphereCollider>();
		m_collider.radius = 0.01f;
		m_collider.isTrigger = true;
		m_rigidbody = GetComponent<Rigidbody>();
		m_rigidbody.useGravity = false;
		m_rigidbody.isKinematic = true;
	}

	void LateUpdate()
	{
		transform.position = Reference.position;
		transform.rotation = Reference.rotation;
	}
}
