/*
 * Build is the engine's scene builder. Each call first makes the ad object, the shared sound
 * source and the click clip, then fills the scene chosen by its index and, from index 3, by the
 * puzzle mode. The helper methods make named objects, since scripts and the driver look them up by
 * name. Button and Window hand every button the sound source and clip of the current build.
 * Nothing runs while a scene is built: Start calls come with the engine's next frame or click, so
 * every field set here is in place by then.
 */
using UnityEngine;

/// <summary>
/// Builds each scene's objects in code, as the scene files would, with the values the inspector
/// would hold: 1 the main menu, 2 the level map, 23 and 24 empty (their content is not in the
/// scripts), any other index from 3 a level of the mode chosen last. Art and sounds are blank
/// placeholders.
/// </summary>
public static class Scenes
{
	// The screen size; each scene camera gets its aspect.
	public static float width = 1920, height = 1080;

	/// <summary>
	/// Each name becomes a hidden object, the objectId of its GameManager entry and, with "_Label"
	/// added, its side bar entry. GameManager.ObjectFound matches a tapped object by name, so the
	/// object name and the objectId must stay equal.
	/// </summary>
	static readonly string[] hiddenObjects = { "Key", "Clock", "Lamp", "Book" };

	/// <summary>
	/// These are set anew by each Build and read by Button, Window and the level functions, so
	/// Build must assign them before calling any of those.
	/// </summary>
	static Transform soundSource;
	static AudioClip clickSound;

	public static void Build(int index)
	{
		Make("AdMobObject").AddComponent<admob_script>();
		soundSource = Make("SoundSource").AddComponent<AudioSource>().transform;
		clickSound = new AudioClip { name = "click" };
		// Index 1 is the main menu and 2 the level map. Index 0, negative indices, 23 and 24 get
		// only the ad object and the sound source. From 3 on, the mode is read when the scene is
		// built: 2 and 3 pick their own levels, and any other value, 1 included, gives a
		// hidden-object level.
		if (index == 1)
			MainMenu();
		else if (index == 2)
			LevelMap();
		else if (index < 3 || index == 23 || index == 24)
			return;
		else if (GameModeUtils2.PuzzleTypeJS == 2)
			DiffLevel(index);
		else if (GameModeUtils2.PuzzleTypeJS == 3)
			JigsawLevel(index);
		else
			HogLevel(index);
	}

	static void MainMenu()
	{
		Main_Scene_AspectRatios layout = MakeCamera().gameObject.AddComponent<Main_Scene_AspectRatios>();
		layout.mainSceneObject = Make("MainScene").transform;
		layout.topBarObject = Make("TopBar").transform;
		layout.bottomBarObject = Make("BottomBar").transform;
		layout.topBar2Object = Make("TopBar2").transform;
		layout.customAspect = new[] { new CustomAspects { aspect = new Vector2(4, 3), cameraSize = 5.3f, topBarPosition = new Vector3(0, 5.9f, 0), botBarPosition = new Vector3(0, -4f, 10) } };
		Make("PuzzleTypeObject").AddComponent<PuzzleTypeUtils>();
		GameObject menu = Make("Menu");
		// The rate dialog starts hidden, and the Rate and Quit buttons share it as rateFX.
		GameObject rateDialog = Hidden(Make("RateDialog"));
		Button<Button_Handler_Mivolio>("Hidden_Objects", menu, "").currentSceneNumber = 100;
		Button<Button_Handler_Mivolio>("Spot_Differences", menu, "").currentSceneNumber = 101;
		Button<Button_Handler_Mivolio>("Jigsaw_Puzzles", menu, "").currentSceneNumber = 102;
		Button_Handler_Mivolio speaker = Button<Button_Handler_Mivolio>("Speaker", menu, "");
		speaker.currentSceneNumber = -3;
		speaker.gameObject.AddComponent<SpriteRenderer>();
		speaker.SpeakerImage = new Sprite { name = "speaker" };
		speaker.SpeakerMutedImage = new Sprite { name = "speaker_muted" };
		Button_Handler_Mivolio rate = Button<Button_Handler_Mivolio>("Rate", menu, "");
		rate.currentSceneNumber = -2;
		rate.rateFX = rateDialog;
		rate.animateButton = true;
		Button_Handler_Mivolio quit = Button<Button_Handler_Mivolio>("Quit", menu, "");
		quit.currentSceneNumber = -1;
		quit.rateFX = rateDialog;
		quit.thisParentGameObject = menu;
		Button<Button_Handler_Mivolio>("To_Scene_24", menu, "").currentSceneNumber = -10;
	}

	static void LevelMap()
	{
		// Every icon gets children with the same names, so GameObject.Find("Star1") returns the
		// first one made, which belongs to Level_1.
		foreach (int level in new[] { 1, 2, 3, 23 })
		{
			GameObject icon = Make("Level_" + level);
			LevelMapStarsLoader stars = icon.AddComponent<LevelMapStarsLoader>();
			stars.levelNumber = level;
			stars.star1GameObject = Make("Star1", icon);
			stars.star2GameObject = Make("Star2", icon);
			stars.star3GameObject = Make("Star3", icon);
			stars.star4GameObject = Make("Star4", icon);
			stars.star5GameObject = Make("Star5", icon);
			stars.lockGameObject = Make("Lock", icon);
		}
		Button<Button_Handler_Mivolio>("Back", null, "").currentSceneNumber = 1;
	}

	static void HogLevel(int index)
	{
		Camera camera = MakeCamera();
		HOGAspectRatios layout = camera.gameObject.AddComponent<HOGAspectRatios>();
		GameObject sideBar = Make("SideBar");
		layout.sideBarObject = sideBar.transform;
		layout.topBarObject = Make("TopBar").transform;
		layout.topBar2Object = Make("TopBar2").transform;
		layout.mainSceneObject = Make("MainScene").transform;
		layout.bottomBarObject = Make("BottomBar").transform;
		layout.customAspect = new[] { new CustomAspects_MainPage { aspect = new Vector2(4, 3), cameraSize = 480, sideBarPosition = new Vector3(1480, -560, 0) } };
		Make("Objects_To_Find_Value", sideBar).AddComponent<TextMesh>();
		GameManager manager = Make("GameManager").AddComponent<GameManager>();
		// With allottedTime above 0, GameManager ends the game as lost once Time.time reaches the
		// start time plus 400 seconds.
		manager.allottedTime = 400;
		manager.objectsToFind = new ListElement[hiddenObjects.Length];
		for (int i = 0; i < hiddenObjects.Length; i++)
		{
			// The hidden objects step down diagonally, from Key at (100, -60) to Book at (400,
			// -240). The controller hands a tapped object to GameManager.ObjectFound.
			Make(hiddenObjects[i], null, 100 * (i + 1), -60 * (i + 1)).AddComponent<HOG_Object_Controller>();
			manager.objectsToFind[i] = new ListElement { objectId = hiddenObjects[i], hudObject = Make(hiddenObjects[i] + "_Label", sideBar), description = hiddenObjects[i] };
		}
		HUDManager hud = Make("HUD").AddComponent<HUDManager>();
		hud.sideBar = sideBar.transform;
		hud.star2GameObject = Make("Star2", sideBar);
		hud.star3GameObject = Make("Star3", sideBar);
		hud.star4GameObject = Make("Star4", sideBar);
		hud.star5GameObject = Make("Star5", sideBar);
		hud.WinFX = Window("WinFX", index, "HOG", "Jigsaw", "WIN_DIFF", "UnblockMe", "Main");
		hud.GameOverFX = Window("GameOverFX", index, "Restart", "Main");
		Make("Zoom_Button").AddComponent<Zoom_Button_Handler>().zoomCamera = camera;
		Button<Button_Handler_Mivolio>("Options_Button", null, "ToggleOptions").OptionMenuTransform = Hidden(Window("OptionsMenu", index, "Continue", "Restart", "Main"));
		Button_Handler_Mivolio hint = Button<Button_Handler_Mivolio>("Hint_Button", null, "ActivateHints");
		// Hint.PointOut finds its targets with GameObject.Find. That skips found objects, because
		// ObjectFound deactivates them, so the marker goes to the first listed object still
		// present.
		hint.activatingHint = Hidden(Make("Hint")).AddComponent<Hint>();
		hint.AdsMenuTransform = Hidden(Window("AdsMenu", index, "AdMenu_Yes", "AdMenu_No"));
	}

	static void DiffLevel(int index)
	{
		DIFFAspectratios layout = MakeCamera().gameObject.AddComponent<DIFFAspectratios>();
		layout.topBarObject = Make("TopBar").transform;
		layout.topBar2Object = Make("TopBar2").transform;
		layout.mainSceneObject = Make("MainScene").transform;
		layout.bottomBarObject = Make("BottomBar").transform;
		GameObject sideBar = Make("SideBar");
		Make("Objects_To_Find_Value", sideBar).AddComponent<TextMesh>();
		Make("Time_Remaining_Minutes", sideBar).AddComponent<TextMesh>();
		Make("Time_Remaining_Seconds", sideBar).AddComponent<TextMesh>();
		Diff_HUD_Manager hud = Make("HUD").AddComponent<Diff_HUD_Manager>();
		hud.sideBar = sideBar.transform;
		hud.allottedTime = 600;
		hud.soundSource = soundSource;
		hud.soundClick_Win = clickSound;
		hud.star2GameObject = Make("Star2", sideBar);
		hud.star3GameObject = Make("Star3", sideBar);
		hud.star4GameObject = Make("Star4", sideBar);
		hud.star5GameObject = Make("Star5", sideBar);
		hud.WinFX = Window("WinFX", index, "DIFF", "Main");
		hud.GameOverFX = Window("GameOverFX", index, "Restart", "Main");
		hud.CalloutFX = Hidden(Make("CalloutFX"));
		// The hint button comes before the markers, so each marker's Start hides its sprite after
		// the hint controller's Start has shown the first one.
		Diff_Button_Handler_Mivolio hint = Button<Diff_Button_Handler_Mivolio>("Hint_Button", null, "ActivateHints");
		// Unlike the ads menu of the hidden-object level, this one is a bare object with no option
		// buttons.
		hint.AdsMenuTransform = Hidden(Make("AdsMenu"));
		Diff_HintController hints = hint.gameObject.AddComponent<Diff_HintController>();
		// There are six markers. For i = 1 the right sprite sits at (120, -40) and its left copy
		// 900 units further left, at (-780, -40).
		for (int i = 1; i <= 6; i++)
		{
			GameObject marker = Make("Diff_" + i, null, 120 * i, -40 * i);
			SpriteRenderer right = marker.AddComponent<SpriteRenderer>();
			Diff_Game_Controller difference = marker.AddComponent<Diff_Game_Controller>();
			difference.otherSpriteRenderer = Make("Diff_" + i + "_Left", null, 120 * i - 900, -40 * i).AddComponent<SpriteRenderer>();
			difference.otherSpriteRenderer.enabled = false;
			difference.appearFX = Make("Diff_" + i + "_FX", marker).AddComponent<ParticleSystem>();
			difference.appearFX_Other = Make("Diff_" + i + "_Left_FX", difference.otherSpriteRenderer.gameObject).AddComponent<ParticleSystem>();
			difference.soundSource = soundSource;
			difference.soundClick = clickSound;
			// This sets the public fields of Diff_HintController, from diff1RighSpriteRenderer to
			// diff6LeftSpriteRenderer, by name. GetField gives null for a name the class lacks,
			// and SetValue then throws a NullReferenceException.
			typeof(Diff_HintController).GetField("diff" + i + "RighSpriteRenderer").SetValue(hints, right);
			typeof(Diff_HintController).GetField("diff" + i + "LeftSpriteRenderer").SetValue(hints, difference.otherSpriteRenderer);
		}
		Diff_WrongClicks background = Make("Background").AddComponent<Diff_WrongClicks>();
		background.soundSource = soundSource;
		background.soundClick = clickSound;
		Button<Diff_Button_Handler_Mivolio>("Options_Button", null, "ToggleOptions").OptionMenuTransform = Hidden(Window("OptionsMenu", index, "Restart", "Main"));
		GameObject glow = Make("Glow");
		glow.AddComponent<Renderer>();
		glow.AddComponent<Diff_ChangeColor>();
	}

	static void JigsawLevel(int index)
	{
		Camera camera = MakeCamera();
		// With an empty list and allottedTime 0, Start leaves no objects remaining. The first
		// LateUpdate only starts the clock, and the second sets Game_Won, since there is no timer
		// to lose to.
		Make("GameManager").AddComponent<GameManager>().objectsToFind = new ListElement[0];
		Make("Zoom_Button").AddComponent<Zoom_Button_Handler>().zoomCamera = camera;
		Button<Button_Handler_Jigsaw>("Options_Button", null, "ToggleOptions").OptionMenuTransform = Hidden(Window("OptionsMenu", index, "Continue", "Restart", "Main"));
		Button<Button_Handler_Jigsaw>("Hint_Button", null, "ActivateHints");
	}

	/// <summary>
	/// The object is registered with the engine at once; x and y become its position and z is 0.
	/// </summary>
	static GameObject Make(string name, GameObject parent = null, float x = 0, float y = 0)
	{
		GameObject gameObject = new GameObject(name);
		if (parent)
			gameObject.transform.parent = parent.transform;
		gameObject.transform.position = new Vector3(x, y, 0);
		return gameObject;
	}

	/// <summary>
	/// The behaviours of an inactive object and of its children get no Start or Update, and
	/// GameObject.Find cannot find them.
	/// </summary>
	static GameObject Hidden(GameObject gameObject)
	{
		gameObject.SetActive(false);
		return gameObject;
	}

	static Camera MakeCamera()
	{
		Camera camera = Make("Main Camera").AddComponent<Camera>();
		// A 1920 by 1080 screen gives about 1.78, and a 1024 by 768 screen gives 1.33, the 4:3 of
		// the custom aspect entries.
		camera.aspect = width / height;
		return camera;
	}

	// The three button scripts share these inspector fields.
	static T Button<T>(string name, GameObject parent, string function) where T : MonoBehaviour, new()
	{
		// dynamic resolves the fields at run time, so a T without functionName, functionDelay,
		// soundSource or soundClick throws at that assignment rather than at compile time.
		dynamic button = Make(name, parent).AddComponent<T>();
		button.functionName = function;
		button.functionDelay = 0.2f;
		button.soundSource = soundSource;
		button.soundClick = clickSound;
		return button;
	}

	// A window of option buttons, each named after its button_ID.
	static GameObject Window(string name, int index, params string[] buttons)
	{
		GameObject window = Make(name);
		foreach (string id in buttons)
		{
			HA_OptionsButton_Handler button = Make(id, window).AddComponent<HA_OptionsButton_Handler>();
			button.button_ID = id;
			button.parentWindowGameObject = window;
			// The value is the scene index plus 22, so scene 3 gives 25.
			button.nJigsawLevel = index + 22;
			button.soundSource = soundSource;
			button.soundClick = clickSound;
		}
		return window;
	}
}
