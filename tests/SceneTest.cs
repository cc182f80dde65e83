using System;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine's statics, PlayerPrefs and the game's statics are shared by all tests.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from a reset engine and drives the example's scenes with its commands.
/// </summary>
public abstract class SceneTest : IDisposable
{
	protected SceneTest()
	{
		Engine.Reset();
		Engine.sceneBuilder = Scenes.Build;
		Scenes.width = 1920;
		Scenes.height = 1080;
		GameModeUtils2.PuzzleTypeJS = 0;
	}

	// No script threw.
	public void Dispose()
	{
		Assert.Equal(0, Printed("Exception"));
	}

	protected static void Run(params string[] commands)
	{
		foreach (string command in commands)
			Program.Execute(command);
	}

	protected static GameObject Find(string name)
	{
		return Engine.Find(name);
	}

	protected static bool Shown(string name)
	{
		return Find(name).activeSelf;
	}

	protected static string Text(string name)
	{
		return Find(name).GetComponent<TextMesh>().text;
	}

	protected static int Printed(string text)
	{
		return Engine.output.Count(line => line.Contains(text));
	}

	protected static T Component<T>() where T : Component
	{
		return (T)UnityEngine.Object.FindObjectOfType(typeof(T));
	}

	// Finds every hidden object, or every difference and waits for the win dialog.
	protected static void Win()
	{
		if (GameModeUtils2.PuzzleTypeJS == 2)
			Run("click Diff_1", "click Diff_2", "click Diff_3", "click Diff_4", "click Diff_5", "click Diff_6", "wait 1");
		else
			Run("click Key", "click Clock", "click Lamp", "click Book");
	}
}
