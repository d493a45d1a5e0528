// Stand-in for the rest of the Unity engine that the game's scripts call: time, application, player prefs,
// screen, input, GUI, audio, animation, renderers and the activity indicator. Nothing is drawn or heard:
// Host records what would be.
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		/// <summary>
		/// There is no smoothing: this stub returns deltaTime as it is, unlike Unity, which smooths
		/// it over recent frames.
		/// </summary>
		public static float smoothDeltaTime { get { return deltaTime; } }
	}

	public enum RuntimePlatform { OSXEditor, WindowsEditor, IPhonePlayer, Android }

	public static class Application
	{
		public static RuntimePlatform platform { get { return Host.platform; } }
		public static int loadedLevel { get; internal set; }

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void LoadLevel(int index) { Host.levelToLoad = index; }
		public static void OpenURL(string url) { Host.Record("Application.OpenURL " + url); }
		/// <summary>
		/// This is only logged: in this stub the program keeps running, unlike Unity, which closes
		/// a built player.
		/// </summary>
		public static void Quit() { Host.Record("Application.Quit"); }
	}

	/// <summary>Keys and values kept in one plain text file, read back on first use.</summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, string> keys;

		static Dictionary<string, string> Keys
		{
			get
			{
				if (keys != null) return keys;
				keys = new Dictionary<string, string>();
				if (File.Exists(Host.prefsPath))
					foreach (string line in File.ReadAllLines(Host.prefsPath))
						if (line.Contains("\t")) keys[line.Substring(0, line.IndexOf('\t'))] = line.Substring(line.IndexOf('\t') + 1);
				return keys;
			}
		}

		public static string GetString(string key) { string value; return Keys.TryGetValue(key, out value) ? value : ""; }
		public static void SetString(string key, string value) { Keys[key] = value; }

		public static void Save()
		{
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, string> pair in Keys) lines.Add(pair.Key + "\t" + pair.Value);
			File.WriteAllLines(Host.prefsPath, lines);
		}

		internal static void Forget() { keys = null; }
	}

	public static class Screen
	{
		public static int width { get { return Host.screenWidth; } }
		public static int height { get { return Host.screenHeight; } }
		public static float dpi { get { return Host.dpi; } }
		public static int sleepTimeout;
	}

	public sealed class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class SystemInfo
	{
		public static bool supportsGyroscope { get { return Host.supportsGyroscope; } }
	}

	public enum KeyCode { Escape = 27 }
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	/// <summary>A finger on the screen; position in pixels from the bottom-left.</summary>
	public struct Touch
	{
		public int fingerId;
		public Vector2 position, deltaPosition;
		public TouchPhase phase;
	}

	public class Gyroscope
	{
		public bool enabled;
		public Quaternion attitude { get { return Host.attitude; } }
	}

	public static class Input
	{
		static readonly Gyroscope gyroscope = new Gyroscope();

		public static Touch[] touches { get { return Host.touches; } }
		public static Vector3 acceleration { get { return Host.acceleration; } }
		public static Gyroscope gyro { get { return gyroscope; } }

		public static bool GetKeyDown(KeyCode key) { return Host.keysDown.Contains(key); }
		public static float GetAxis(string axisName) { float value; return Host.axes.TryGetValue(axisName, out value) ? value : 0; }
	}

	public class Texture : Object { }
	public class GUIStyle { }

	public class GUISkin : Object
	{
		public GUIStyle[] customStyles;
	}

	/// <summary>Rectangles in pixels from the top-left.</summary>
	public static class GUI
	{
		public static GUISkin skin;

		/// <summary>True in the OnGUI pass whose click falls inside position, for the first such button only: it takes the click.</summary>
		public static bool Button(Rect position, string text)
		{
			if (!Host.click.HasValue || !position.Contains(Host.click.Value)) return false;
			Host.click = null;
			return true;
		}
		public static bool Button(Rect position, string text, GUIStyle style) { return Button(position, text); }
		public static void DrawTexture(Rect position, Texture image) { Host.draws.Add(new KeyValuePair<Rect, Texture>(position, image)); }
	}

	public class AudioClip : Object
	{
		public float length;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1, minDistance = 1;

		public void Play() { Played(clip); }
		/// <summary>
		/// volumeScale is ignored in this stub, unlike Unity, which scales the one-shot's volume by
		/// it.
		/// </summary>
		public void PlayOneShot(AudioClip clip, float volumeScale = 1) { Played(clip); }

		void Played(AudioClip sound)
		{
			if (enabled && gameObject.activeInHierarchy) Host.sounds.Add(new KeyValuePair<AudioSource, AudioClip>(this, sound));
			else Host.Record("Can not play a disabled audio source");
		}
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public class AnimationClip : Object { }
	public enum PlayMode { StopSameLayer = 0 }

	public class AnimationState
	{
		internal bool playing;
		public string name;
		public int layer;
		public float speed = 1;
	}

	/// <summary>One state per clip name; a clip plays until it is stopped or another on its layer replaces it.</summary>
	public class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		/// <summary>
		/// An unknown name gives a new state in this stub, unlike Unity, which returns null.
		/// </summary>
		public AnimationState this[string name]
		{
			get
			{
				AnimationState state;
				if (!states.TryGetValue(name, out state)) states[name] = state = new AnimationState { name = name };
				return state;
			}
		}

		public bool Play(string animation, PlayMode mode = PlayMode.StopSameLayer)
		{
			AnimationState played = this[animation];
			foreach (AnimationState state in states.Values)
				if (state.layer == played.layer) state.playing = false;
			played.playing = true;
			// This is always true in this stub, even for a name with no clip, unlike Unity, which
			// returns false when nothing can play.
			return true;
		}

		public void Stop(string name) { this[name].playing = false; }
		public bool IsPlaying(string name) { return this[name].playing; }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
	}

	public class SkinnedMeshRenderer : Renderer { }

	public enum AndroidActivityIndicatorStyle { Large = 0 }

	public static class Handheld
	{
		public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style) { Host.Record("Handheld.SetActivityIndicatorStyle " + style); }
		public static void StartActivityIndicator() { Host.Record("Handheld.StartActivityIndicator"); }
	}
}
