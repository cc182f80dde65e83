/*
 * Checks the main menu in scene 1 and the level map in scene 2: the mode buttons, the speaker, the
 * quit and rate dialogs, the navigation buttons and the stars each mode shows.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : SceneTest
{
	[Fact]
	public void ChoosingAModeRecordsItAndOpensTheLevelMap()
	{
		string[] buttons = { "Hidden_Objects", "Spot_Differences", "Jigsaw_Puzzles" };
		// Each mode button stores its number, 1 to 3, both in the static and in the scene's
		// PuzzleTypeUtils, sets key "3" to 1 and opens scene 2.
		for (int type = 1; type <= 3; type++)
		{
			Run("load 1");
			PuzzleTypeUtils puzzleType = Component<PuzzleTypeUtils>();
			Run("click " + buttons[type - 1]);
			Assert.Equal(type, GameModeUtils2.PuzzleTypeJS);
			Assert.Equal(type, puzzleType.puzzleType);
			Assert.Equal(1, PlayerPrefs.GetInt("3"));
			Assert.Equal(2, Application.loadedLevel);
		}
	}

	[Fact]
	public void SpeakerMutesAndUnmutesAndStartsMutedWhenTheVolumeIsZero()
	{
		Run("load 1", "click Speaker");
		Assert.Equal(0, AudioListener.volume);
		Assert.Equal("speaker_muted", Find("Speaker").GetComponent<SpriteRenderer>().sprite.name);
		Run("click Speaker");
		Assert.Equal(1, AudioListener.volume);
		Assert.Equal("speaker", Find("Speaker").GetComponent<SpriteRenderer>().sprite.name);
		// After muting and reloading scene 1 the volume is still 0, so the speaker starts muted,
		// and one click then restores full volume.
		Run("click Speaker", "load 1");
		Assert.Equal("speaker_muted", Find("Speaker").GetComponent<SpriteRenderer>().sprite.name);
		Run("click Speaker");
		Assert.Equal(1, AudioListener.volume);
	}

	[Fact]
	public void FirstQuitAsksForARatingAndTheNextQuits()
	{
		// The first Quit opens the rate dialog in place of the menu and stores GAME_PWR as 1, and
		// because PlayerPrefs outlive a reload, the next Quit exits.
		Run("load 1", "click Quit");
		Assert.True(Shown("RateDialog"));
		Assert.False(Shown("Menu"));
		Assert.Equal(1, PlayerPrefs.GetInt("GAME_PWR"));
		Assert.False(Engine.quitRequested);
		Run("load 1", "click Quit");
		Assert.True(Engine.quitRequested);
		// Rate opens the same dialog but keeps the menu showing.
		Run("load 1", "click Rate");
		Assert.True(Shown("RateDialog"));
		Assert.True(Shown("Menu"));
	}

	[Fact]
	public void BackGoesToTheMainMenuAndTheLastButtonToScene24()
	{
		Run("load 2", "click Back");
		Assert.Equal(1, Application.loadedLevel);
		Run("click To_Scene_24");
		Assert.Equal(24, Application.loadedLevel);
	}

	[Fact]
	public void LevelMapShowsTheSavedStarsOfEachModesLevels()
	{
		// Stars are seeded under numeric keys before the map loads, and each mode reads its own:
		// Level_3 shows 2 as HOG and 1 as Jigsaw, and Level_1 shows 5 only in Diff.
		PlayerPrefs.SetInt("3", 2);
		PlayerPrefs.SetInt("45", 4);
		PlayerPrefs.SetInt("49", 5);
		PlayerPrefs.SetInt("25", 1);
		PlayerPrefs.SetInt("23", 3);
		GameModeUtils2.PuzzleTypeJS = 1;
		Run("load 2");
		Assert.Equal(0, Stars("Level_1"));
		Assert.Equal(2, Stars("Level_3"));
		Assert.Equal(4, Stars("Level_23"));
		Assert.False(Shown("Lock"));
		GameModeUtils2.PuzzleTypeJS = 2;
		Run("load 2");
		Assert.Equal(5, Stars("Level_1"));
		GameModeUtils2.PuzzleTypeJS = 3;
		Run("load 2");
		Assert.Equal(1, Stars("Level_3"));
		Assert.Equal(3, Stars("Level_23"));
	}

	/// <summary>
	/// Counts which of the icon's first five children are active.
	/// </summary>
	static int Stars(string icon)
	{
		return Enumerable.Range(0, 5).Count(i => Find(icon).transform.GetChild(i).gameObject.activeSelf);
	}
}
