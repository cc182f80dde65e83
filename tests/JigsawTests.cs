/*
 * In jigsaw mode, set here to 3, checks that Options opens unless the game is paused, that every
 * second Options press shows an ad, and that the second Hint press shows one too.
 */
using UnityEngine;
using Xunit;

public class JigsawTests : SceneTest
{
	[Fact]
	public void OptionsOpenUnlessPausedAndEverySecondPressShowsAnAd()
	{
		GameModeUtils2.PuzzleTypeJS = 3;
		Run("load 5", "click Options_Button");
		Assert.True(Shown("OptionsMenu"));
		Run("click Continue", "click Options_Button");
		Assert.Equal(1, Printed("AdMob: showing"));
		Run("click Continue");
		Component<GameManager>().SetTriggeredAction(TriggeredAction.Game_Paused);
		Run("click Options_Button");
		Assert.False(Shown("OptionsMenu"));
		Run("click Hint_Button");
		Assert.Equal(1, Printed("AdMob: showing"));
		Run("click Hint_Button");
		Assert.Equal(2, Printed("AdMob: showing"));
	}
}
