using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class AreaTestSceneTests : Stage
{
	[Fact]
	public void ALevelButtonStoresItsNumberAndOpensTheSeaportScene()
	{
		Scenes.Register();
		Make<AreaTestSceneScript>("AreaTest");
		EngineHost.RunFrames(1);
		Assert.True(Click.Object("Convoy Escort"));
		Assert.Equal(12, PlayerPrefs.GetInt("TestingLevelIndex"));
		Assert.Equal("0_SeaportTutorial", SceneManager.GetActiveScene().name);
		Assert.True(Object.FindObjectOfType<AreaTestSceneScript>() == null);
	}
}
