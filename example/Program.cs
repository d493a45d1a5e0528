using System;
using System.IO;
using UnityEngine;

/// <summary>
/// The host's part, as Unity plays it: registers the two scenes, loads the menu and steps frames with a
/// short scripted input, from Play through the level to the cleared panel and its Next button.
/// What the game prints and calls is printed as it happens (Host writes each log line out).
/// </summary>
public static class Program
{
	static int level = -1;
	static bool panelShown;

	public static void Main()
	{
		File.Delete(Host.prefsPath);
		Host.scenes[0] = Scenes.Menu;
		Host.scenes[1] = Scenes.Level;
		Application.LoadLevel(0);
		Step();

		Console.WriteLine("> click Play");
		Click(0.15f, 0.25f);
		while (level != 1) Step();
		Step();
		while (GameObject.Find("Player") == null) Step();
		Console.WriteLine("> the player has control at " + Time.time.ToString("F1") + " s; fire held");

		// The fire control, with each soldier in turn under the crosshair: the second stands behind the first.
		Host.touches = new[] { new Touch { position = new Vector2(0.9f * Screen.width, 0.17f * Screen.height), phase = TouchPhase.Began } };
		Step();
		Host.touches[0].phase = TouchPhase.Stationary;
		for (int frame = 0; !panelShown && frame < 1000; frame++) Step();
		Host.touches[0].phase = TouchPhase.Ended;
		Step();
		Host.touches = new Touch[0];
		Console.WriteLine("shots fired: " + Host.sounds.FindAll(s => s.Value.name == "shot").Count + ", status4.counter: " + status4.counter);

		Console.WriteLine("> click Next");
		Click(0.48f, 0.65f);
		Console.WriteLine("saved level1cleared = " + PlayerPrefs.GetString("level1cleared"));
	}

	static void Click(float x, float y)
	{
		Host.click = new Vector2(x * Screen.width, y * Screen.height);
		Step();
	}

	static void Step()
	{
		Host.Step();
		if (Application.loadedLevel != level)
		{
			level = Application.loadedLevel;
			Console.WriteLine("level " + level + " loaded");
		}
		if (!panelShown && Host.draws.Exists(d => d.Value != null && d.Value.name == "levelClear"))
		{
			panelShown = true;
			Console.WriteLine("the level-cleared panel is drawn at " + Time.time.ToString("F1") + " s");
		}
	}
}
