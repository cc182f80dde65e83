/*
 * Drives spot-the-difference levels, from scene 49 on, through the scene commands and checks the
 * counter, the clock, saved stars, hints, menus and the ads that the stub prints. Every test runs
 * in Diff mode, so Win taps all six differences and then waits the one second the win dialog
 * needs.
 */
using UnityEngine;
using Xunit;

public class DiffTests : SceneTest
{
	public DiffTests()
	{
		// Runs after SceneTest's constructor has reset the type to 0, so every test in this class
		// starts in Diff mode.
		GameModeUtils2.PuzzleTypeJS = 2;
	}

	[Fact]
	public void WinningSavesStarsUnlocksTheNextAndShowsAnAd_TimeOverLoses()
	{
		Run("load 49");
		// A fresh level shows 09:59, and waiting 600 s later ends level 51, so the waits below are
		// measured against a 600 s clock.
		Assert.Equal("09", Text("Time_Remaining_Minutes"));
		Assert.Equal("59", Text("Time_Remaining_Seconds"));
		// A second tap on the same difference does not count again.
		Run("click Diff_1", "click Diff_1");
		Assert.Equal("1/6", Text("Objects_To_Find_Value"));
		Assert.True(Find("Diff_1_Left").GetComponent<SpriteRenderer>().enabled);
		Run("click Diff_2", "click Diff_3", "click Diff_4", "click Diff_5", "click Diff_6");
		Assert.Equal("6/6", Text("Objects_To_Find_Value"));
		// The win dialog appears only a second after the last find.
		Assert.False(Shown("WinFX"));
		Run("wait 1");
		Assert.True(Shown("WinFX"));
		// A full win stores 5 under the level's own key and unlocks the next level with 1.
		Assert.Equal(5, PlayerPrefs.GetInt("49"));
		Assert.Equal(1, PlayerPrefs.GetInt("50"));
		Run("wait 1");
		Assert.Equal(1, Printed("AdMob: showing interstitial"));
		// Found with under 100 s left: one star, and the next level stays locked.
		Run("load 50", "wait 505");
		// A 505 s wait leaves 95 of the 600 s.
		Win();
		Assert.Equal(0, PlayerPrefs.GetInt("51"));
		Run("load 51", "wait 600");
		Assert.True(Shown("GameOverFX"));
		// Printed counts the whole test's output, so 3 takes in two more ads, after the level 50
		// win and after the level 51 time-over.
		Assert.Equal(3, Printed("AdMob: showing interstitial"));
		// Replaying a level with fewer stars keeps its best result and the next level's stars.
		Run("load 52");
		Win();
		Run("load 53");
		Win();
		// A 340 s wait leaves 260 s, a win worth fewer stars, yet 52 keeps its 5 and the replay
		// does not reset 53 to 1.
		Run("load 52", "wait 340");
		Win();
		Assert.Equal(5, PlayerPrefs.GetInt("52"));
		Assert.Equal(5, PlayerPrefs.GetInt("53"));
	}

	[Fact]
	public void FiveMissesInOneTenSecondWindowOpenTheCallout()
	{
		// Four misses come at once and one more 8 s later, five in all, yet the callout stays
		// closed.
		Run("load 49", "click Background", "click Background", "click Background", "click Background", "wait 8", "click Background");
		Assert.False(Shown("CalloutFX"));
		// Four more misses right after that do open it.
		Run("click Background", "click Background", "click Background", "click Background");
		Assert.True(Shown("CalloutFX"));
		// The stub prints the load line only while no interstitial is ready, so one line can stand
		// for several load requests.
		Assert.Equal(1, Printed("AdMob: interstitial loaded"));
	}

	[Fact]
	public void OptionsOpenAndTheFirstHintRevealsADifferenceThenTheAdsMenuOpens()
	{
		// The first hint reveals Diff_1 on both sides and counts it as found.
		Run("load 49", "click Hint_Button");
		Assert.True(Find("Diff_1").GetComponent<SpriteRenderer>().enabled);
		Assert.True(Find("Diff_1_Left").GetComponent<SpriteRenderer>().enabled);
		Assert.Equal("1/6", Text("Objects_To_Find_Value"));
		Assert.Equal(1, Printed("AdMob: interstitial loaded"));
		// The second press opens the ads menu, and Options cannot open over it.
		Run("click Hint_Button");
		Assert.True(Shown("AdsMenu"));
		Run("click Options_Button");
		Assert.False(Shown("OptionsMenu"));
		// Reloading closes the ads menu, and the 6 checked below shows that the reload also
		// restored the static diffRemaining.
		Run("load 49");
		// A button inside the menu starts as the menu opens; the hint button behind stays blocked.
		GameObject menuButton = new GameObject("Menu_Button");
		menuButton.transform.parent = Find("OptionsMenu").transform;
		menuButton.AddComponent<Diff_Button_Handler_Mivolio>();
		Run("click Options_Button", "click Hint_Button");
		Assert.True(Shown("OptionsMenu"));
		Assert.Equal(6, Diff_HUD_Manager.diffRemaining);
	}

	[Fact]
	public void ChangeColorGivesTheMaterialTheSpecularShaderInRed()
	{
		Run("load 49");
		Material material = Find("Glow").GetComponent<Renderer>().material;
		Assert.Equal("Specular", material.shader.name);
		Assert.Equal(Color.red, material.GetColor("_SpecColor"));
	}

	[Fact]
	public void HintsRevealTheHiddenPairsInOrderCountEachOnceAndStopAtZero()
	{
		// Diff_2 is found by hand first, so the hints skip it: 6 − 1 = 5 are left, each hint
		// lowers that by one, to 4 after the first and 0 after the fifth.
		Run("load 49", "click Diff_2");
		Diff_HintController hints = Component<Diff_HintController>();
		int[] hidden = { 1, 3, 4, 5, 6 };
		for (int i = 0; i < hidden.Length; i++)
		{
			hints.ShowHint();
			Assert.Equal(4 - i, Diff_HUD_Manager.diffRemaining);
			Assert.True(Find("Diff_" + hidden[i]).GetComponent<SpriteRenderer>().enabled);
			Assert.True(Find("Diff_" + hidden[i] + "_Left").GetComponent<SpriteRenderer>().enabled);
			// Each hint reveals only its own pair, and the next pair's left copy is still hidden.
			if (i + 1 < hidden.Length)
				Assert.False(Find("Diff_" + hidden[i + 1] + "_Left").GetComponent<SpriteRenderer>().enabled);
		}
		// A hint with nothing left and a tap on the already revealed Diff_1 both leave the count
		// at 0.
		hints.ShowHint();
		Run("click Diff_1");
		Assert.Equal(0, Diff_HUD_Manager.diffRemaining);
	}
}
