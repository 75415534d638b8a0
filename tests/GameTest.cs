using System.IO;
using UnityEngine;
using Xunit;

// The engine's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Drives the scripts through the example's scenes and commands, as a player would, from a clean
/// state: no stored settings, the scripts' static fields at their start values, output captured.
/// </summary>
public abstract class GameTest
{
	protected readonly StringWriter output = new StringWriter();

	protected GameTest()
	{
		Scenes.AddToBuild();
		PlayerPrefs.DeleteAll();
		CarSelection.Counter = 0;
		PracticeLevels.levelNo = 0;
		ChallangeLevles.levelNo = 0;
		PracticeModeController.storeChecker = false;
		PlayerDetection.Over = false;
		PlayerDetection.collisionCounter = 0;
		parkingPoint.parkOk = parkingPoint1.parkOk = parkingPoint2.parkOk = parkingPoint3.parkOk = false;
		Time.timeScale = 1;
		System.Console.SetOut(output);
	}

	protected static void Run(params string[] commands)
	{
		foreach (string command in commands)
			Host.Run(command);
	}

	/// How often the output holds this text.
	protected int Said(string text)
	{
		return output.ToString().Split(text).Length - 1;
	}

	protected static string Scene
	{
		get { return Application.loadedLevelName; }
	}

	protected static bool Shown(string name)
	{
		return GameObject.Find(name) != null;
	}

	protected static T Get<T>(string name)
	{
		return GameObject.Find(name).GetComponent<T>();
	}
}
