// Stand-in for Unity's engine (UnityEngine), not the real thing: time, input, screen, GUI, sound,
// levels and stored preferences, set and read by the host.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1;

		public static float deltaTime
		{
			get { return Engine.step * timeScale; }
		}
	}

	public static class Random
	{
		static System.Random generator = new System.Random(1);

		public static float value
		{
			get { return (float)generator.NextDouble(); }
		}

		public static void InitState(int seed)
		{
			generator = new System.Random(seed);
		}
	}

	public static class Input
	{
		// Keys held in this frame, by name ("w", "escape"); set by the host.
		public static readonly HashSet<string> keys = new HashSet<string>();

		internal static HashSet<string> last = new HashSet<string>();

		public static Vector3 acceleration;

		public static bool GetKey(string name)
		{
			return keys.Contains(name);
		}

		// True on the first frame a key is held.
		public static bool GetKeyDown(KeyCode key)
		{
			string name = key.ToString().ToLowerInvariant();
			return keys.Contains(name) && !last.Contains(name);
		}
	}

	public static class Screen
	{
		public static int width = 800;

		public static int height = 600;
	}

	public class GUISkin : Object
	{
	}

	public static class GUI
	{
		public static GUISkin skin;

		// The screen point of the mouse (from the top left), whether it is held, and whether it clicked,
		// in this frame; set by the host.
		public static Vector3 mouse;

		public static bool held;

		public static bool click;

		// Every control drawn in the last frame.
		public static readonly List<(string kind, Rect rect, string text)> drawn = new List<(string, Rect, string)>();

		public static bool Button(Rect position, string text)
		{
			return Draw("Button", position, text) && click;
		}

		public static bool RepeatButton(Rect position, string text)
		{
			return Draw("RepeatButton", position, text) && held;
		}

		public static void Box(Rect position, string text)
		{
			Draw("Box", position, text);
		}

		static bool Draw(string kind, Rect position, string text)
		{
			drawn.Add((kind, position, text));
			return position.Contains(mouse);
		}
	}

	public class GUIText : Component
	{
		public string text;
	}

	public class AudioClip : Object
	{
		// In seconds.
		public float length;
	}

	public class AudioSource : Component
	{
		public AudioClip clip;

		int playedAt = -1;

		public void Play()
		{
			playedAt = Engine.frame;
		}

		// True until the clip's length has run in frame time.
		public bool isPlaying
		{
			get { return clip != null && playedAt >= 0 && (Engine.frame - playedAt) * Engine.step < clip.length; }
		}
	}

	public static class Application
	{
		public static void LoadLevel(string name)
		{
			Engine.level = name;
		}

		public static void Quit()
		{
			Engine.quit = true;
		}
	}

	// Kept in a file in the working folder: the first read loads it, Save writes it.
	public static class PlayerPrefs
	{
		const string path = "PlayerPrefs.txt";

		static Dictionary<string, int> values;

		static Dictionary<string, int> Values
		{
			get
			{
				return values ??= File.Exists(path)
					? File.ReadAllLines(path).Select(line => line.Split('=')).ToDictionary(pair => pair[0], pair => int.Parse(pair[1]))
					: new Dictionary<string, int>();
			}
		}

		public static int GetInt(string key, int defaultValue)
		{
			return Values.TryGetValue(key, out int value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			Values[key] = value;
		}

		public static void Save()
		{
			File.WriteAllLines(path, Values.Select(pair => pair.Key + "=" + pair.Value));
		}
	}
}
