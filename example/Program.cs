// The host example's start: loads scene 0, runs one command a line from standard input, and at
// its end quits as the engine does, writing the preferences.
using System;

public static class Program
{
	public static void Main()
	{
		Host.Start();
		string line;
		while ((line = Console.ReadLine()) != null)
			Host.Run(line);
		UnityEngine.PlayerPrefs.Save();
	}
}
