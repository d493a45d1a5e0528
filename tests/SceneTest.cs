using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts on an empty scene, with its own PlayerPrefs file.
/// </summary>
public abstract class SceneTest
{
	protected SceneTest()
	{
		Host.Reset();
		Host.platform = RuntimePlatform.Android;
		Host.prefsPath = Path.GetTempFileName();
	}

	/// <summary>Steps frames for about that many seconds.</summary>
	protected static void Run(float seconds)
	{
		for (float t = 0; t < seconds; t += 0.02f) Host.Step();
	}

	protected static void Click(float x, float y)
	{
		Host.click = new Vector2(x * Screen.width, y * Screen.height);
		Host.Step();
	}

	protected static GUISkin Skin()
	{
		return new GUISkin { customStyles = new[] { new GUIStyle(), new GUIStyle(), new GUIStyle(), new GUIStyle(), new GUIStyle() } };
	}

	protected static bool Drawn(Texture texture)
	{
		return Host.draws.Exists(d => d.Value == texture);
	}
}
