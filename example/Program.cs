using System;

/// <summary>
/// The start: dotnet run --project example -- [SCENE]. Loads SCENE (default: build index 0), then
/// reads commands, one a line, until quit or the end of input.
/// </summary>
public static class Program
{
	public static void Main(string[] args)
	{
		Scenes.AddToBuild();
		Host.Load(args.Length > 0 ? args[0] : "0");
		string line;
		while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
			Host.Run(line);
	}
}
