// The host example: does the engine's part. It registers the builder of scene 0,
// loads it, and turns typed commands into pointer input, clicks and frames of 1/60 s, printing the
// screen after each.
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public static class Host
{
	public static void Start()
	{
		// Numbers the scripts format or parse follow the invariant culture on every thread, so a
		// value prints as 2.5 whatever the machine's locale.
		CultureInfo.CurrentCulture = CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
		Engine.RegisterScene(0, Scene.Build);
		Engine.LoadScene(0);
		// One frame after loading runs Start on the scene's scripts, so the first printed screen
		// shows their setup.
		Engine.Frame();
		PrintScreen();
	}

	public static void Run(string line)
	{
		string[] word = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (word.Length == 0) return;
		string what = word[0];
		float number = 0;
		// A number counts only when it is the second of exactly two words: "wait 0.5" gives 0.5,
		// while "wait 1 2" gives none.
		bool hasNumber = word.Length == 2 && float.TryParse(word[1], NumberStyles.Float, CultureInfo.InvariantCulture, out number);
		// The words after the command form the object name, so names with spaces work. For event,
		// the last word is the message and is left out of the name.
		GameObject named = word.Length > 1 ? GameObject.Find(string.Join(" ", word, 1, word.Length - (what == "event" ? 2 : 1))) : null;
		if (what == "press" && named != null && named.GetComponent<Button>() != null)
		{
			named.GetComponent<Button>().onClick.Invoke();
			Engine.Frame();
		}
		else if (what == "tap" && word.Length == 1)
		{
			// The pointer is down for one frame and up for the next, so a script sees the press
			// and the release in separate frames.
			Engine.SetPointer(true);
			Engine.Frame();
			Engine.SetPointer(false);
			Engine.Frame();
		}
		else if (what == "hold" && hasNumber)
		{
			Engine.SetPointer(true);
			Frames(number);
			Engine.SetPointer(false);
			Engine.Frame();
		}
		else if (what == "wait" && hasNumber)
			Frames(number);
		else if (what == "scroll" && hasNumber && Object.FindObjectsOfType<ScrollRect>().Length > 0)
		{
			// Only the first ScrollRect found is moved; the scene builds one, in Shop.
			Object.FindObjectsOfType<ScrollRect>()[0].verticalNormalizedPosition = number;
			Engine.Frame();
		}
		else if (what == "event" && word.Length > 2 && named != null
			&& Array.Exists(named.GetComponents<MonoBehaviour>(), s => Engine.Method(s.GetType(), word[word.Length - 1]) != null))
		{
			// This is reached only if some script on the object has a method with that name;
			// otherwise the line reports an unknown command.
			named.SendMessage(word[word.Length - 1]);
			Engine.Frame();
		}
		else if (what == "pause" && word.Length == 1)
		{
			// Pause and resume are sent back to back, so each script's pause handling runs and
			// then its resume handling before the next frame.
			Engine.SendToAll("OnApplicationPause", true);
			Engine.SendToAll("OnApplicationPause", false);
			Engine.Frame();
		}
		else
		{
			Console.WriteLine("unknown command or name: " + line.Trim());
			return;
		}
		PrintScreen();
	}

	static void Frames(float seconds)
	{
		// Rounds the seconds to whole frames: 0.5 s gives 30 frames, and 0.005 s gives none.
		for (long i = (long)Math.Round(seconds / Engine.FrameTime); i > 0; i--)
			Engine.Frame();
	}

	/// <summary>Every active, enabled Text that has text, and every active Image that has a sprite.</summary>
	static void PrintScreen()
	{
		Console.WriteLine("--- screen");
		foreach (Text t in Object.FindObjectsOfType<Text>())
			if (t.enabled && t.text != "") Console.WriteLine(t.name + ": " + t.text.Replace("\n", " "));
		foreach (Image i in Object.FindObjectsOfType<Image>())
			if (i.enabled && i.sprite != null) Console.WriteLine(i.name + " [" + i.sprite.name + "]");
	}
}
