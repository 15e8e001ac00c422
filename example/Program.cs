// The example: loads the game's scene and runs it on typed commands, one a line, printing the screen after each.
//   tap NAME                     taps the active object of that name, or the GUI button with that label
//   swipe left|right|up|down
//   key escape                   the phone's back key
//   wait SECONDS
using System;

public static class Program
{
	public static void Main()
	{
		Game.Start();
		Console.WriteLine(Game.Show());
		string line;
		while ((line = Console.ReadLine()) != null)
			if (line.Trim() != "")
			{
				Console.WriteLine("> " + line.Trim());
				Console.WriteLine(Game.Run(line));
			}
	}
}
