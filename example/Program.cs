// The host example's start: loads scene 0, then runs one command a line from standard input.
using System;

public static class Program
{
	public static void Main()
	{
		Host.Start();
		string line;
		while ((line = Console.ReadLine()) != null)
			Host.Run(line);
	}
}
