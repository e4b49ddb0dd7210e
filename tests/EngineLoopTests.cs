using UnityEngine;
using Xunit;

public class EngineLoopTests : Stage
{
	[Fact]
	// Start (which caches the tilt) runs before the first Update, or the x tilt would be lost.
	public void RotateTurnsItsTransformAHundredDegreesASecond()
	{
		Rotate rotate = Make<Rotate>("Turret");
		rotate.transform.eulerAngles = new Vector3(10f, 0f, 0f);
		EngineHost.RunSeconds(0.6f);
		Assert.Equal(60f, rotate.transform.eulerAngles.y, 1);
		Assert.Equal(10f, rotate.transform.eulerAngles.x, 1);
	}

	[Fact]
	public void DeleteAfterDelayDestroysItsObjectOnceTheDelayRunsOut()
	{
		WFX_Demo_DeleteAfterDelay script = Make<WFX_Demo_DeleteAfterDelay>("Decal");
		script.delay = 0.51f;
		GameObject go = script.gameObject;
		EngineHost.RunFrames(15);
		Assert.True(go != null);
		EngineHost.RunFrames(1);
		Assert.True(go == null);
		Assert.False(go);
	}
}
