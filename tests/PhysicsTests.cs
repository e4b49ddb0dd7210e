using UnityEngine;
using Xunit;

// The engine rules shells, torpedoes and vessels rest on: rays find the nearest collider under the layer mask, bodies fall under gravity.
public class PhysicsTests : Stage
{
	[Fact]
	public void RaycastHitsTheNearerColliderAndSkipsMaskedLayers()
	{
		SphereCollider near = Make<SphereCollider>("Buoy");
		near.transform.position = new Vector3(0f, 0f, 5f);
		near.gameObject.layer = 8;
		BoxCollider far = Make<BoxCollider>("Hull");
		far.transform.position = new Vector3(0f, 0f, 10f);
		far.transform.rotation = Quaternion.Euler(0f, 45f, 0f);
		far.transform.localScale = new Vector3(2f, 2f, 2f);

		RaycastHit hit;
		Assert.True(Physics.Raycast(Vector3.zero, Vector3.forward, out hit, 100f));
		Assert.Same(near, hit.collider);
		Assert.Equal(4.5f, hit.distance, 3);

		Assert.True(Physics.Raycast(new Ray(Vector3.zero, Vector3.forward), out hit, 100f, ~(1 << 8)));
		Assert.Same(far, hit.collider);
		Assert.Equal(10f - Mathf.Sqrt(2f), hit.distance, 3);
		Assert.Equal(-0.7071f, hit.normal.z, 3);

		Assert.False(Physics.Raycast(Vector3.zero, Vector3.forward, 100f, 1 << 9));
	}

	[Fact]
	public void RigidbodyFallsWithVelocityGTimesT()
	{
		Rigidbody body = Make<Rigidbody>("Debris");
		body.transform.position = new Vector3(0f, 100f, 0f);
		EngineHost.RunSeconds(1f);
		Assert.Equal(-9.81f, body.velocity.y, 2);
		Assert.Equal(100f - 0.5f * 9.81f, body.position.y, 0);
	}
}
