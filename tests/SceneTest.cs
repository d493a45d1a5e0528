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

	/// <summary>One finger: down at from, held at to for that many seconds, then up.</summary>
	protected static void Touch(Vector2 from, Vector2 to, float seconds)
	{
		Host.touches = new[] { new Touch { position = from, phase = TouchPhase.Began } };
		Host.Step();
		Host.touches = new[] { new Touch { position = to, deltaPosition = to - from, phase = TouchPhase.Moved } };
		Host.Step();
		Host.touches[0].deltaPosition = Vector2.zero;
		Host.touches[0].phase = TouchPhase.Stationary;
		Run(seconds);
		Host.touches[0].phase = TouchPhase.Ended;
		Host.Step();
		Host.touches = new Touch[0];
	}

	protected static bool Drawn(Texture texture)
	{
		return Host.draws.Exists(d => d.Value == texture);
	}
}
