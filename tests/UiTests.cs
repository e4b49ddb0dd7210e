/*
 * Host clicks reach UI controls in two ways: a uGUI Button through its child label, which starts a
 * loader animation, and an OnGUI toggle in the settings view, which writes the mute flag to
 * PlayerPrefs.
 */
using System;
using System.IO;
using ExitGames.Demos.DemoAnimator;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class UiTests : Stage
{
	[Fact]
	public void HostClickOnAButtonLabelReachesTheButtonAndStartsTheLoaderAnimation()
	{
		// The launcher screen: the loader (its particles hidden) and a Play button whose onClick starts it, wired as the inspector does.
		GameObject particles = new GameObject("Particles"), holder = new GameObject("Loader");
		particles.SetActive(false);
		// The holder stays inactive until the loader's fields are set, so the component starts
		// with its particles and radius in place.
		holder.SetActive(false);
		particles.transform.SetParent(holder.transform);
		LoaderAnime loader = holder.AddComponent<LoaderAnime>();
		loader.particles = particles;
		loader.radius = 2f;
		holder.SetActive(true);
		Button play = Make<Button>("PlayButton");
		play.onClick.AddListener(loader.StartLoaderAnimation);
		Text label = Make<Text>("PlayLabel");
		label.text = "Play";
		label.transform.SetParent(play.transform);
		EngineHost.RunFrames(1);

		// With the button not interactable, a click on its label returns false and the loader
		// stays off.
		play.interactable = false;
		Assert.False(Click.Object("PlayLabel"));
		Assert.False(particles.activeSelf);

		play.interactable = true;
		StringWriter output = new StringWriter();
		TextWriter console = Console.Out;
		// The console is captured so the show command's listing can be checked.
		Console.SetOut(output);
		try { Player.Run("click PlayLabel"); Player.Run("show"); }
		finally { Console.SetOut(console); }
		Assert.True(particles.activeSelf);
		Assert.Contains("text PlayLabel: Play", output.ToString());
		Assert.DoesNotContain("nothing to click", output.ToString());
		// Both values include one extra 1/30 s step: 180 × 1/30 gives 6 degrees, and 0.5 × 1/30
		// gives 1/60 unit.
		EngineHost.RunSeconds(1f);
		// 180 degrees a second about z; the particles drift out 0.5 units a second towards the radius.
		Assert.Equal(180f + 6f, loader.transform.eulerAngles.z, 1);
		Assert.Equal(0.5f + 1f / 60f, particles.transform.localPosition.x, 3);
	}

	[Fact]
	public void HostClickOnAnOnGUIToggleMutesTheAudioSettingGUIViewSaves()
	{
		GUIView view = Make<GUIView>("Settings");
		// One frame draws the OnGUI view, recording its captions and labels.
		EngineHost.RunFrames(1);
		Assert.Contains("Is Audio Muted?", GUI.HostLastCaptions);
		Assert.Contains("Highscore: 0", GUI.HostLastLabels);
		Assert.Equal("false", PlayerPrefs.GetString("IsSoundMuted"));

		Assert.True(Click.Object("Is Audio Muted?"));
		Assert.Equal("true", PlayerPrefs.GetString("IsSoundMuted"));
		// Redrawing the view does not reset the saved value.
		EngineHost.RunFrames(2);
		Assert.Equal("true", PlayerPrefs.GetString("IsSoundMuted"));
		Assert.False(Click.Object("Is Video Muted?"));
	}
}
