/*
 * Checks that each scene fits its camera size and top bar to the screen's aspect, and that pressed
 * buttons change scale and then settle back exactly.
 */
using UnityEngine;
using Xunit;

public class LayoutTests : SceneTest
{
	[Fact]
	public void EachLayoutPlacesCameraAndBarsForTheScreensAspect()
	{
		// Screen, then camera size and TopBar2 width of the main menu, a HOG level and a Diff level;
		// 4:3 matches only the custom entries of the main menu and the HOG level.
		var screens = new (float width, float height, float menu, float menuBar, float hog, float hogBar, float diff, float diffBar)[]
		{
			(2000, 1000, 3.7f, 0.3f, 356.27f, 15, 372.2f, 15),
			(1850, 1000, 3.7f, 0.3f, 356.27f, 0, 356.27f, 0),
			(1440, 1000, 4.93f, 0.3f, 454, 300, 454, 300),
			(1600, 1200, 5.3f, 0, 480, 1, 5, 0)
		};
		foreach (var screen in screens)
		{
			// These are set before each load, so every scene below is built for this screen.
			Scenes.width = screen.width;
			Scenes.height = screen.height;
			GameModeUtils2.PuzzleTypeJS = 1;
			Assert.Equal((screen.menu, screen.menuBar), Layout(1));
			Assert.Equal((screen.hog, screen.hogBar), Layout(5));
			GameModeUtils2.PuzzleTypeJS = 2;
			Assert.Equal((screen.diff, screen.diffBar), Layout(49));
		}
	}

	/// <summary>
	/// Returns the Main Camera's orthographic size and TopBar2's x scale in the level just loaded.
	/// </summary>
	static (float, float) Layout(int level)
	{
		Run("load " + level);
		return (Find("Main Camera").GetComponent<Camera>().orthographicSize, Find("TopBar2").transform.localScale.x);
	}

	[Fact]
	public void PressedButtonsReturnExactlyToTheirSizeAndTheRateButtonPulses()
	{
		Run("load 1");
		Pressed("Speaker", 1.2f);
		Transform rate = Find("Rate").transform;
		float largest = 1;
		// Runs at most 200 frames, stopping once Rate has pulsed above 1.05 and returned to
		// exactly 1, which the stub's == compares without tolerance.
		for (int frame = 0; frame < 200 && !(largest > 1.05f && rate.localScale == new Vector3(1, 1, 1)); frame++)
		{
			Engine.Frame(Engine.frameTime);
			largest = System.Math.Max(largest, rate.localScale.x);
		}
		Assert.True(largest > 1.05f && rate.localScale == new Vector3(1, 1, 1));
		GameModeUtils2.PuzzleTypeJS = 1;
		Run("load 5", "key escape");
		Pressed("Continue", 0.8f);
		GameModeUtils2.PuzzleTypeJS = 2;
		Run("load 49");
		Pressed("Options_Button", 1.2f);
		GameModeUtils2.PuzzleTypeJS = 3;
		Run("load 5");
		Pressed("Hint_Button", 0.85f);
	}

	/// <summary>
	/// Reads the scale right after the click, to 3 decimals, then expects exactly 1 half a second
	/// later: Speaker and Options grow to 1.2, Continue shrinks to 0.8 and Hint to 0.85.
	/// </summary>
	static void Pressed(string button, float pressedScale)
	{
		Engine.Click(Find(button));
		Assert.Equal(pressedScale, Find(button).transform.localScale.x, 3);
		Run("wait 0.5");
		Assert.Equal(new Vector3(1, 1, 1), Find(button).transform.localScale);
	}
}
