/*
 * Main sets the screen size, installs Scenes.Build as the engine's scene builder, loads scene 1,
 * then hands each input line to Execute. Execute acts on the engine and runs frames so the scripts
 * react before the next line is read; Show prints an object's state without running a frame.
 */
using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// The start: plays Unity's part for the game's scripts. It loads the main menu, then reads one
/// command a line from standard input: click NAME, key escape, wait SECONDS, load N, show NAME.
/// Arguments: WIDTH HEIGHT of the screen (default 1920 1080).
/// </summary>
public static class Program
{
	public static void Main(string[] args)
	{
		// Only exactly two arguments replace the default size. The invariant culture reads 1.5
		// with a dot whatever the locale, and a non-number throws.
		if (args.Length == 2)
		{
			Scenes.width = float.Parse(args[0], CultureInfo.InvariantCulture);
			Scenes.height = float.Parse(args[1], CultureInfo.InvariantCulture);
		}
		Console.WriteLine("Commands: click NAME, key escape, wait SECONDS, load N, show NAME");
		// This must come before the first load, because Engine.LoadLevel builds nothing while
		// sceneBuilder is null.
		Engine.sceneBuilder = Scenes.Build;
		Execute("load 1");
		string line;
		while (!Engine.quitRequested && (line = Console.ReadLine()) != null)
			Execute(line);
	}

	public static void Execute(string line)
	{
		// A line splits into at most two parts: "click Play Button" gives the command click and
		// the argument "Play Button". A blank line gives the command "", which does nothing, and a
		// failed number parse such as "load x" ends at Unknown command.
		string[] words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
		string command = words.Length > 0 ? words[0] : "";
		string argument = words.Length > 1 ? words[1].Trim() : "";
		if (command == "click")
		{
			// Only objects active in the hierarchy are found, so a button inside a hidden window
			// cannot be clicked.
			GameObject target = GameObject.Find(argument);
			if (target == null)
			{
				Engine.Print("No active object " + argument);
				return;
			}
			// Half a second of frames, so a button's delay passes.
			Engine.Click(target);
			// At 1/50 s a frame, half a second is 25 frames.
			Engine.Run(0.5f);
		}
		else if (command == "key" && argument == "escape")
		{
			Engine.PressKey(KeyCode.Escape);
			// The key counts as down during this one frame, and Frame clears it afterwards.
			Engine.Frame(Engine.frameTime);
		}
		else if (command == "wait" && float.TryParse(argument, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
			Engine.Run(seconds);
		else if (command == "load" && int.TryParse(argument, out int index))
		{
			Engine.LoadLevel(index);
			Engine.Frame(Engine.frameTime);
		}
		else if (command == "show")
			Show(argument);
		else if (command != "")
			Engine.Print("Unknown command: " + line.Trim());
	}

	static void Show(string name)
	{
		// Engine.Find also sees inactive objects, so hidden windows can be shown.
		GameObject shown = Engine.Find(name);
		if (shown == null)
		{
			Engine.Print("No object " + name);
			return;
		}
		Transform transform = shown.transform;
		string line = name + ": " + (shown.activeSelf ? "active" : "inactive") + ", position " + transform.position + ", scale " + transform.localScale;
		TextMesh text = shown.GetComponent<TextMesh>();
		if (text)
			line += ", text \"" + text.text + "\"";
		Renderer renderer = shown.GetComponent<Renderer>();
		if (renderer)
			line += ", renderer " + (renderer.enabled ? "on" : "off") + (renderer.material.shader ? ", shader " + renderer.material.shader.name : "");
		SpriteRenderer sprite = shown.GetComponent<SpriteRenderer>();
		if (sprite && sprite.sprite)
			line += ", sprite " + sprite.sprite.name;
		Camera camera = shown.GetComponent<Camera>();
		if (camera)
			line += ", camera size " + camera.orthographicSize.ToString(CultureInfo.InvariantCulture);
		for (int i = 0; i < transform.childCount; i++)
			line += (i == 0 ? "; children: " : ", ") + transform.GetChild(i).gameObject.name + (transform.GetChild(i).gameObject.activeSelf ? " on" : " off");
		Engine.Print(line);
	}
}
