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
		Host.supportsGyroscope = true;
		Host.prefsPath = Path.GetTempFileName();
	}

	/// <summary>Steps frames for that many seconds.</summary>
	protected static void Run(float seconds)
	{
		RunTo(Time.time + seconds);
	}

	/// <summary>Steps frames until the game's clock reaches that time.</summary>
	protected static void RunTo(float time)
	{
		while (Time.time < time) Host.Step();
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

	/// <summary>1 for each active object, 0 for each inactive one, in order.</summary>
	protected static string Active(params GameObject[] objects)
	{
		return string.Concat(System.Array.ConvertAll(objects, o => o.activeSelf ? "1" : "0"));
	}

	protected static bool Drawn(Texture texture)
	{
		return Host.draws.Exists(d => d.Value == texture);
	}
}
