using ExitGames.Demos.DemoAnimator;
using UnityEngine;
using Xunit;

public class CameraTests : Stage
{
	static Camera MainCamera(Vector3 position, Quaternion rotation)
	{
		Camera cam = Make<Camera>("Main Camera");
		cam.tag = "MainCamera";
		cam.transform.position = position;
		cam.transform.rotation = rotation;
		return cam;
	}

	// The rule the jobs rest on: a world point lands where the perspective math puts it, and the ray back through that pixel passes through the point.
	[Fact]
	public void WorldToScreenPointAndScreenPointToRayAgreeWithThePerspectiveMath()
	{
		Make<Camera>("Untagged Camera");
		Camera cam = MainCamera(new Vector3(0f, 10f, -20f), Quaternion.Euler(20f, 15f, 0f));
		Assert.Same(cam, Camera.main);
		Vector3 world = new Vector3(3f, 4f, 5f);

		Vector3 v = Quaternion.Inverse(cam.transform.rotation) * (world - cam.transform.position);
		float tan = Mathf.Tan(30f * Mathf.Deg2Rad), aspect = (float)Screen.width / Screen.height;
		Vector3 expected = new Vector3((v.x / (v.z * tan * aspect) + 1f) * 0.5f * Screen.width, (v.y / (v.z * tan) + 1f) * 0.5f * Screen.height, v.z);
		Vector3 screen = cam.WorldToScreenPoint(world);
		Assert.Equal(expected.x, screen.x, 2);
		Assert.Equal(expected.y, screen.y, 2);
		Assert.Equal(expected.z, screen.z, 3);

		Ray ray = cam.ScreenPointToRay(screen);
		Assert.Equal(cam.nearClipPlane, Vector3.Dot(ray.origin - cam.transform.position, cam.transform.forward), 3);
		Assert.True(Vector3.Cross(ray.direction, world - ray.origin).magnitude < 0.01f);
		Assert.True((cam.ScreenToWorldPoint(screen) - world).magnitude < 0.01f);
	}

	// CameraWork (the PUN demo's follow camera) places and aims Camera.main itself; the followed point then sits at the screen centre.
	[Fact]
	public void CameraWorkPutsTheFollowedPlayerAtTheCentreOfTheMainCamera()
	{
		Camera cam = MainCamera(Vector3.zero, Quaternion.identity);
		CameraWork work = Make<CameraWork>("Player");
		work.followOnStart = true;
		work.transform.position = new Vector3(10f, 0f, 5f);
		work.transform.rotation = Quaternion.Euler(0f, 90f, 0f);

		EngineHost.RunFrames(1);
		Assert.True((cam.transform.position - new Vector3(3f, 3f, 5f)).magnitude < 0.001f);
		Vector3 screen = cam.WorldToScreenPoint(work.transform.position);
		Assert.Equal(Screen.width / 2f, screen.x, 1);
		Assert.Equal(Screen.height / 2f, screen.y, 1);
		Assert.Equal(Mathf.Sqrt(7f * 7f + 3f * 3f), screen.z, 3);

		// The player climbs: the camera's height lags behind, so the player shows above the centre.
		work.transform.position += new Vector3(0f, 4f, 0f);
		EngineHost.RunFrames(1);
		screen = cam.WorldToScreenPoint(work.transform.position);
		Assert.InRange(cam.transform.position.y, 3.01f, 6.99f);
		Assert.Equal(Screen.width / 2f, screen.x, 1);
		Assert.True(screen.y > Screen.height / 2f + 1f);
	}
}
