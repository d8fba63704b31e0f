// Test helper: a fresh start of the host example (empty save, seeded Random), commands run as a
// player types them, and what the program printed.
using System;
using System.IO;
using UnityEngine;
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
}
