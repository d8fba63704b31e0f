/*
 * Checks save handling at launch and at exit. It covers defaults on a first start, values kept
 * when already saved, negative cash and airtime reset to zero, and the save file written when
 * Program.Main reaches the end of its input.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class SaveTests
{
	[Fact]
	public void FirstLaunchSetsDefaultsAndRepairsNegativeCounts()
	{
		Play.Start();
		Assert.Equal(1, PlayerPrefs.GetInt("chero"));
		// The three challenge slots start as 0, 1 and 2.
		Assert.Equal(new[] { 0, 1, 2 }, new[] { PlayerPrefs.GetInt("ch1"), PlayerPrefs.GetInt("ch2"), PlayerPrefs.GetInt("ch3") });

		Play.Start(() =>
		{
			PlayerPrefs.SetInt("chero", 3);
			PlayerPrefs.SetInt("ch1", 7);
			PlayerPrefs.SetInt("cash", -5);
			PlayerPrefs.SetFloat("rair", -1);
		});
		Assert.Equal(3, PlayerPrefs.GetInt("chero"));
		Assert.Equal(7, PlayerPrefs.GetInt("ch1"));
		Assert.Equal(0, PlayerPrefs.GetInt("cash"));
		Assert.Equal(0, PlayerPrefs.GetFloat("rair"));
	}

	[Fact]
	public void EndOfInputWritesTheGamesStartedToTheSave()
	{
		Play.Start();
		Engine.Reset();
		// Program.Main reads one command per line from standard input; the save is checked after
		// the input ends.
		Console.SetIn(new StringReader("press Trial\npress Go\n"));
		Program.Main();
		Assert.Contains("tgames=1", File.ReadAllLines("PlayerPrefs.txt"));
	}
}
