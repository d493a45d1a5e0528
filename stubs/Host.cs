// Not a Unity API: the one small class through which the host (the example, the tests) plays Unity's part.
// It steps frames in Unity's order, sets the frame's input, records what the frames drew, played and logged,
// and builds the scene registered for each build index when Application.LoadLevel asks for it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		// The device, set before the scene is built.
		public static int screenWidth = 800, screenHeight = 480;
		public static float dpi = 160;
		public static bool supportsGyroscope = true;
		public static RuntimePlatform platform = RuntimePlatform.Android;
		public static string prefsPath = Path.Combine(Path.GetTempPath(), "playerprefs.txt");

		// Input: the click (GUI point, pixels from the top-left) and key presses last one frame;
		// touches, axes, tilt and attitude hold until the host changes them.
		public static Vector2? click;
		public static readonly List<KeyCode> keysDown = new List<KeyCode>();
		public static Touch[] touches = new Touch[0];
		public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		public static Vector3 acceleration;
		public static Quaternion attitude = Quaternion.identity;

		// What the frames did: printed lines and other calls, the last frame's GUI.DrawTexture calls, every sound.
		public static readonly List<string> log = new List<string>();
		public static readonly List<KeyValuePair<Rect, Texture>> draws = new List<KeyValuePair<Rect, Texture>>();
		public static readonly List<KeyValuePair<AudioSource, AudioClip>> sounds = new List<KeyValuePair<AudioSource, AudioClip>>();

		/// <summary>Scene builders by build index, for Application.LoadLevel.</summary>
		public static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action>();

		internal class Timer { public Object target; public string method; public float at; }
		internal class Routine { public MonoBehaviour owner; public IEnumerator body; public float at; public int frame; }

		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal static readonly List<Timer> invokes = new List<Timer>(), destroys = new List<Timer>();
		static readonly List<Routine> routines = new List<Routine>();
		static int frame;
		internal static int levelToLoad = -1;

		/// <summary>One frame: Start, Update, coroutines and Invoke, LateUpdate, OnGUI, then Destroy and LoadLevel.</summary>
		public static void Step(float deltaTime = 0.02f)
		{
			frame++;
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			foreach (MonoBehaviour b in Running())
			{
				object routine;
				if (b.started || !Live(b)) continue;
				b.started = true;
				if (Call(b, "Start", null, out routine) && routine is IEnumerator) b.StartCoroutine((IEnumerator)routine);
			}
			Send("Update");
			foreach (Routine r in routines.ToArray())
			{
				if (!r.owner || !r.owner.gameObject.activeInHierarchy) routines.Remove(r);
				else if (frame >= r.frame && Time.time >= r.at) { routines.Remove(r); Resume(r); }
			}
			foreach (Timer t in invokes.ToArray())
			{
				object result;
				if (Time.time < t.at) continue;
				invokes.Remove(t);
				if (t.target) Call((MonoBehaviour)t.target, t.method, null, out result);
			}
			Send("LateUpdate");
			draws.Clear();
			Send("OnGUI");
			foreach (Timer t in destroys.ToArray())
				if (Time.time >= t.at) { destroys.Remove(t); if (t.target) t.target.Kill(); }
			if (levelToLoad >= 0)
			{
				Action build;
				Application.loadedLevel = levelToLoad;
				levelToLoad = -1;
				foreach (GameObject go in scene.ToArray()) go.Kill();
				if (scenes.TryGetValue(Application.loadedLevel, out build)) build();
			}
			click = null;
			keysDown.Clear();
		}

		/// <summary>Empties the scene and forgets all input, output, time and registered scenes.</summary>
		public static void Reset()
		{
			foreach (GameObject go in scene.ToArray()) go.Kill();
			invokes.Clear(); destroys.Clear(); routines.Clear(); scenes.Clear();
			log.Clear(); draws.Clear(); sounds.Clear(); keysDown.Clear(); axes.Clear();
			click = null;
			touches = new Touch[0];
			acceleration = Vector3.zero;
			attitude = Quaternion.identity;
			Time.time = Time.deltaTime = 0;
			frame = 0;
			levelToLoad = -1;
			Application.loadedLevel = 0;
			AudioListener.volume = 1;
			GUI.skin = null;
			Input.gyro.enabled = false;
			PlayerPrefs.Forget();
		}

		internal static void Record(string line)
		{
			log.Add(line);
			Console.WriteLine(line);
		}

		static List<MonoBehaviour> Running()
		{
			List<MonoBehaviour> running = new List<MonoBehaviour>();
			foreach (GameObject go in scene.ToArray())
				foreach (Component c in go.components)
					if (c is MonoBehaviour && Live((MonoBehaviour)c)) running.Add((MonoBehaviour)c);
			return running;
		}

		static bool Live(MonoBehaviour b) { return b && b.enabled && b.gameObject.activeInHierarchy; }

		static void Send(string message)
		{
			object result;
			foreach (MonoBehaviour b in Running())
				if (b.started && Live(b)) Call(b, message, null, out result);
		}

		/// <summary>Calls a method found by name, private ones too; an exception is logged, as Unity does.</summary>
		internal static bool Call(MonoBehaviour target, string name, object value, out object result)
		{
			result = null;
			for (Type type = target.GetType(); type != typeof(MonoBehaviour); type = type.BaseType)
				foreach (MethodInfo m in type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (m.Name != name || m.GetParameters().Length > 1) continue;
					try { result = m.Invoke(target, m.GetParameters().Length == 1 ? new[] { value } : null); }
					catch (TargetInvocationException e) { Record(e.InnerException.ToString()); }
					return true;
				}
			return false;
		}

		/// <summary>Runs the routine up to its next yield and sets when it resumes.</summary>
		internal static void Resume(Routine r)
		{
			try { if (!r.body.MoveNext()) return; }
			catch (Exception e) { Record(e.ToString()); return; }
			WaitForSeconds wait = r.body.Current as WaitForSeconds;
			r.at = Time.time + (wait == null ? 0 : wait.seconds);
			r.frame = frame + 1;
			routines.Add(r);
		}
	}
}
