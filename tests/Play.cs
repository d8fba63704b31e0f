// Test helper: a fresh start of the host example (empty save, seeded Random), commands run as a
// player types them, and what the program printed.
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Play
{
	static readonly StringWriter output = new StringWriter();

	/// <summary>Starts the program on an empty save, after <paramref name="save"/> writes into it.</summary>
	public static string Start(Action save = null)
	{
		Console.SetOut(output);
		Engine.Reset();
		PlayerPrefs.DeleteAll();
		save?.Invoke();
		ScoreManager.multi = 0;
		ScoreManager.bought1 = ScoreManager.bought2 = ScoreManager.bought3 = 0;
		ScoreManager.bought4 = ScoreManager.bought5 = ScoreManager.bought6 = 0;
		UnityEngine.Random.InitState(7);
		output.GetStringBuilder().Clear();
		Host.Start();
		return Take();
	}

	/// <summary>Runs the commands and returns what they printed.</summary>
	public static string Run(params string[] commands)
	{
		foreach (string command in commands) Host.Run(command);
		return Take();
	}

	static string Take()
	{
		string text = output.ToString();
		output.GetStringBuilder().Clear();
		Assert.DoesNotContain("exception:", text);
		return text;
	}

	/// <summary>The last screen printed.</summary>
	public static string Screen(string text) { return text.Substring(text.LastIndexOf("--- screen")); }

	public static T Find<T>(string name) { return GameObject.Find(name).GetComponent<T>(); }

	public static float Energy { get { return Find<Slider>("Energy").value; } }

	/// <summary>The body of the hero the camera follows.</summary>
	public static Rigidbody2D Hero { get { return Find<CameraFollow>("Main Camera").player; } }

	/// <summary>From the menu: a single game up to the moment the hero gets control.</summary>
	public static string ToControl(params string[] shop)
	{
		string text = Run("press Single");
		text += Run(shop);
		return text + Run("press Go", "tap", "wait 3");
	}

	/// <summary>Holds in one-second presses until the energy is gone.</summary>
	public static string HoldUntilEmpty()
	{
		string text = "";
		while (Energy > 0) text += Run("hold 1");
		return text;
	}

	/// <summary>Puts the hero at rest on the ground at x.</summary>
	public static void Move(float x)
	{
		Hero.transform.position = new Vector3(x, -5.5f, 0);
		Hero.velocity = Vector2.zero;
		Run("wait 0.1");
	}

	/// <summary>Ends the run at rest at the given distance: past the start line first, then there
	/// with the energy gone.</summary>
	public static string EndRunAt(int distance)
	{
		Move(30);
		Move(10.5f + distance * 10);
		Find<Slider>("Energy").value = 0;
		return Run("wait 0.1");
	}

	/// <summary>Waits in half seconds until the named object shows, at most a minute.</summary>
	public static string WaitFor(string name)
	{
		string text = "";
		for (int i = 0; i < 120 && GameObject.Find(name) == null; i++) text += Run("wait 0.5");
		Assert.NotNull(GameObject.Find(name));
		return text;
	}
}
