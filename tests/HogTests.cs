/*
 * Plays hidden-object levels in the mode 0 that SceneTest sets, where Win taps the four listed
 * objects Key, Clock, Lamp and Book. The tests follow a level from the first find through the win
 * or the time-over. They then cover the options and ads menus, the zoom button, hints, the win
 * dialog's level buttons and the clock.
 */
using UnityEngine;
using Xunit;

public class HogTests : SceneTest
{
	[Fact]
	public void WinningSavesStarsByTimeLeftUnlocksTheNextLevelShowsAnAdAndMovesOn()
	{
		// A found object and its label both hide, and the counter reads 1/4.
		Run("load 5", "click Key");
		Assert.Equal("1/4", Text("Objects_To_Find_Value"));
		Assert.False(Shown("Key"));
		Assert.False(Shown("Key_Label"));
		Run("click Clock", "click Lamp", "click Book");
		// Here the win dialog shows at once, with no wait.
		Assert.True(Shown("WinFX"));
		Assert.Equal(5, PlayerPrefs.GetInt("5"));
		Assert.Equal(1, PlayerPrefs.GetInt("6"));
		// No ad has shown 1.5 s after the win, one has by 2.5 s, and by 11.5 s the next scene, 6,
		// is loaded.
		Run("wait 1.5");
		Assert.Equal(0, Printed("AdMob: showing"));
		Run("wait 1");
		Assert.Equal(1, Printed("AdMob: showing interstitial"));
		Run("wait 9");
		Assert.Equal(6, Application.loadedLevel);
		// Winning a level again keeps the stars the next level already has.
		Win();
		Run("load 5");
		Win();
		Assert.Equal(5, PlayerPrefs.GetInt("6"));

		// Found with under 100 s left: one star, and the next level stays locked.
		Run("load 22", "wait 301");
		Win();
		Assert.Equal(1, PlayerPrefs.GetInt("22"));
		Assert.Equal(0, PlayerPrefs.GetInt("23"));
		// After a win, level 22 moves on to scene 45 and level 56 to scene 25, not to the next
		// number.
		Run("wait 12");
		Assert.Equal(45, Application.loadedLevel);
		Run("load 56");
		Win();
		Run("wait 12");
		Assert.Equal(25, Application.loadedLevel);
	}

	[Fact]
	public void TimeOverShowsGameOverAndAnAdAndStopsTheSearch()
	{
		Run("load 5", "wait 401");
		Assert.True(Shown("GameOverFX"));
		Assert.False(Shown("WinFX"));
		Assert.False(Shown("Star2"));
		Assert.Equal(1, Printed("AdMob: showing interstitial"));
		// After the time-over a tap no longer finds an object.
		Run("click Key");
		Assert.True(Shown("Key"));
	}

	[Fact]
	public void OptionsOpenOnlyWithNoDialogAndResetZoom_ContinueRestartAndMainWork()
	{
		// Two hints open the ads menu, and Escape then leaves the options closed.
		Run("load 5", "click Hint_Button", "click Hint_Button", "key escape");
		Assert.True(Shown("AdsMenu"));
		Assert.False(Shown("OptionsMenu"));
		// Opening the options resets a zoomed camera from 2.5 to 5.
		Run("load 5", "click Zoom_Button", "key escape");
		Assert.True(Shown("OptionsMenu"));
		Assert.Equal(5f, Find("Main Camera").GetComponent<Camera>().orthographicSize);
		// Continue closes the menu and clears the triggered action, so zoom works again.
		Run("click Continue");
		Assert.False(Shown("OptionsMenu"));
		Assert.Equal(TriggeredAction.None, Component<GameManager>().GetTriggeredAction());
		Run("click Zoom_Button");
		Assert.Equal(2.5f, Find("Main Camera").GetComponent<Camera>().orthographicSize);
		// The line is printed three times, by both loads above and by Restart.
		Run("click Options_Button", "click Restart");
		Assert.Equal(3, Printed("Loaded scene 5"));
		Assert.False(Shown("OptionsMenu"));
		Run("click Options_Button", "click Main");
		// Main goes to scene 2, the level map.
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void FirstHintPointsOutAnObjectThenTheAdsMenuOffersAnAd()
	{
		// A hint asked for while the options are open is refused.
		Run("load 5", "key escape", "click Hint_Button");
		Assert.False(Shown("Hint"));
		Run("click Continue", "click Hint_Button");
		Assert.True(Shown("Hint"));
		// The marker sits on Key here, and on Clock once Key is found.
		Assert.Equal(Find("Key").transform.position, Find("Hint").transform.position);
		Assert.Equal(1, Printed("AdMob: interstitial loaded"));
		// Once the free hint is used, the next press opens the ads menu: Yes shows an ad and No
		// closes the menu with none, so the count stays 1.
		Run("click Key", "click Hint_Button");
		Assert.True(Shown("AdsMenu"));
		Run("click AdMenu_Yes");
		Assert.False(Shown("AdsMenu"));
		Assert.Equal(1, Printed("AdMob: showing interstitial"));
		Run("click Hint_Button");
		Assert.Equal(Find("Clock").transform.position, Find("Hint").transform.position);
		Run("click Hint_Button", "click AdMenu_No");
		Assert.False(Shown("AdsMenu"));
		Assert.Equal(1, Printed("AdMob: showing"));
	}

	[Fact]
	public void ZoomButtonZoomsAndUnzoomsButNotWhileDisabled()
	{
		Run("load 5", "click Zoom_Button");
		Assert.Equal(2.5f, Find("Main Camera").GetComponent<Camera>().orthographicSize);
		Run("click Zoom_Button");
		Assert.Equal(5f, Find("Main Camera").GetComponent<Camera>().orthographicSize);
		// While the options are open the zoom button does nothing.
		Run("click Options_Button", "click Zoom_Button");
		Assert.Equal(5f, Find("Main Camera").GetComponent<Camera>().orthographicSize);
	}

	[Fact]
	public void LevelButtonsLoadTheSceneTheirRuleNames()
	{
		// Each check wins the given level, presses the named button in its win dialog and expects
		// the scene that loads.
		Assert.Equal(6, AfterWin(5, "HOG"));
		Assert.Equal(45, AfterWin(22, "HOG"));
		// At level 58 the HOG button stays on scene 58 and prints an Open URL line.
		Assert.Equal(58, AfterWin(58, "HOG"));
		Assert.Equal(1, Printed("Open URL"));
		Assert.Equal(27, AfterWin(5, "Jigsaw"));
		Assert.Equal(30, AfterWin(50, "Jigsaw"));
		Assert.Equal(62, AfterWin(40, "WIN_DIFF"));
		Assert.Equal(23, AfterWin(5, "UnblockMe"));
		// From here Win taps the six differences, since it branches on type 2.
		GameModeUtils2.PuzzleTypeJS = 2;
		Assert.Equal(51, AfterWin(50, "DIFF"));
		Assert.Equal(2, AfterWin(92, "DIFF"));
	}

	/// <summary>
	/// Loads a level, wins it, clicks one button of the win dialog and returns the scene that is
	/// then loaded.
	/// </summary>
	static int AfterWin(int level, string button)
	{
		Run("load " + level);
		Win();
		Run("click " + button);
		return Application.loadedLevel;
	}

	[Fact]
	public void ClockStartsOnPreStartAndRestartsWhenAMenuOpens()
	{
		Run("load 5", "wait 100");
		GameManager manager = Component<GameManager>();
		// With 100 s of the 400 s clock gone about 300 s are left, and opening the options starts
		// the clock again near 400.
		Assert.InRange(manager.GetRemainingTime(), 299, 300);
		Run("click Options_Button");
		Assert.InRange(manager.GetRemainingTime(), 399, 400);
	}

	[Fact]
	public void OnlyListedObjectsStillToFindCountAndOnlyWhileNoDialogIsOpen()
	{
		Run("load 5", "click Key");
		GameManager manager = Component<GameManager>();
		// A repeat report for Key and one for the unlisted Vase leave the count at 3.
		manager.ObjectFound(Find("Key"));
		manager.ObjectFound(new GameObject("Vase"));
		Assert.Equal(3, manager.GetRemainingObjectsNum());
		// With the options open, tapping Clock neither hides it nor counts it.
		Run("key escape", "click Clock");
		Assert.True(Shown("Clock"));
		Assert.Equal(3, manager.GetRemainingObjectsNum());
	}
}
