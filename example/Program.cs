using System;

/// <summary>
/// Loads the scene, runs its first second, then plays the commands typed on standard input.
/// </summary>
public static class Program
{
	public static void Main()
	{
		SceneBuilder.Build();
		TapLoop.Frames(1f);
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			Console.WriteLine("> " + line);
			TapLoop.Run(line);
		}
	}
}
