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
