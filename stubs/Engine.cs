// The engine's loop, played by this stand-in; not a Unity API. It runs frames (Start, Update,
// LateUpdate, OnGUI, then coroutines), delivers clicks and key presses, and loads scenes through
// the builder that the host program sets, as the engine loads a scene file.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float frameTime = 1f / 50;

		// Every line printed, for the host program and its tests to read.
		public static readonly List<string> output = new List<string>();
		public static Action<int> sceneBuilder;
		public static bool quitRequested;

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static KeyCode keyDown;
		internal static int levelToLoad = -1;

		private class Routine
		{
			public IEnumerator body;
			public double wakeTime;
			public long frame;
		}

		private static readonly List<Routine> routines = new List<Routine>();
		private static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		private static double time, levelLoadTime;
		private static long frame;

		public static void Print(string line)
		{
			output.Add(line);
			Console.WriteLine(line);
		}

		public static void Reset()
		{
			objects.Clear();
			routines.Clear();
			output.Clear();
			PlayerPrefs.DeleteAll();
			time = levelLoadTime = 0;
			frame = 0;
			Time.time = Time.deltaTime = Time.timeSinceLevelLoad = 0;
			Time.timeScale = 1;
			AudioListener.volume = 1;
			keyDown = KeyCode.None;
			levelToLoad = -1;
			quitRequested = false;
			Application.loadedLevel = 0;
		}

		// The old scene's objects and coroutines go; the builder makes the new scene's objects.
		public static void LoadLevel(int index)
		{
			levelToLoad = -1;
			objects.Clear();
			routines.Clear();
			Application.loadedLevel = index;
			levelLoadTime = time;
			Time.timeSinceLevelLoad = 0;
			Print("Loaded scene " + index);
			if (sceneBuilder != null)
				sceneBuilder(index);
		}

		public static void Frame(float deltaTime)
		{
			frame++;
			time += deltaTime;
			Time.deltaTime = deltaTime;
			Time.time = (float)time;
			Time.timeSinceLevelLoad = (float)(time - levelLoadTime);
			List<MonoBehaviour> behaviours = StartNew();
			foreach (string message in new[] { "Update", "LateUpdate", "OnGUI" })
				foreach (MonoBehaviour b in behaviours)
					if (b.started && IsActive(b))
						Call(b, message);
			foreach (Routine r in routines.ToArray())
				if (r.frame < frame && time >= r.wakeTime - 1e-6 && routines.Remove(r))
					Step(r.body);
			keyDown = KeyCode.None;
			if (levelToLoad >= 0)
				LoadLevel(levelToLoad);
		}

		public static void Run(float seconds)
		{
			for (int i = (int)Math.Round(seconds / frameTime); i > 0; i--)
				Frame(frameTime);
		}

		// A key pressed now is down during the next frame.
		public static void PressKey(KeyCode key)
		{
			keyDown = key;
		}

		// As in Unity, the click reaches the scene after this frame's Start calls.
		public static void Click(GameObject target)
		{
			StartNew();
			foreach (string message in new[] { "OnMouseDown", "OnMouseUp" })
				foreach (Component c in target.components.ToArray())
					if (c is MonoBehaviour b && b.enabled)
						Call(b, message);
		}

		// Any object of the scene by name, active or not.
		public static GameObject Find(string name)
		{
			return objects.Find(go => go.name == name);
		}

		// Runs to the next yield, then waits for the next frame or for the seconds asked.
		internal static void Step(IEnumerator body)
		{
			try
			{
				if (!body.MoveNext())
					return;
			}
			catch (Exception e)
			{
				Report(e);
				return;
			}
			WaitForSeconds wait = body.Current as WaitForSeconds;
			routines.Add(new Routine { body = body, wakeTime = time + (wait != null ? wait.seconds : 0), frame = frame });
		}

		// Calls a script's message by name, public or not; a message that returns IEnumerator runs
		// as a coroutine. False when the script has no such method.
		internal static bool Call(MonoBehaviour behaviour, string message)
		{
			Type type = behaviour.GetType();
			if (!methods.TryGetValue((type, message), out MethodInfo method))
			{
				for (Type t = type; method == null && t != null; t = t.BaseType)
					method = t.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				methods[(type, message)] = method;
			}
			if (method == null)
				return false;
			try
			{
				if (method.Invoke(behaviour, null) is IEnumerator routine)
					Step(routine);
			}
			catch (TargetInvocationException e)
			{
				Report(e.InnerException);
			}
			return true;
		}

		// Calls Start once on each active behaviour not yet started; returns all behaviours.
		private static List<MonoBehaviour> StartNew()
		{
			List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
			foreach (GameObject go in objects.ToArray())
				foreach (Component c in go.components)
					if (c is MonoBehaviour b)
						behaviours.Add(b);
			foreach (MonoBehaviour b in behaviours)
				if (!b.started && IsActive(b))
				{
					b.started = true;
					Call(b, "Start");
				}
			return behaviours;
		}

		private static bool IsActive(MonoBehaviour b)
		{
			return b.enabled && b.gameObject.activeInHierarchy;
		}

		// As Unity's console does, a script's exception is logged and the frame goes on.
		private static void Report(Exception e)
		{
			Print("Exception: " + e.GetType().Name + ": " + e.Message + " in " + e.TargetSite?.DeclaringType?.Name + "." + e.TargetSite?.Name);
		}
	}
}
