// Stand-in for the Unity engine's GUI, animation, audio, assets, saved preferences, input and
// platform calls (the engine is not rebuilt here): only the members that src/ calls. What would
// reach the phone (a page, a level load, quitting, the spinner, sound) is printed, and the host
// acts on level loads and quitting.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public enum KeyCode { Escape = 27 }

	public enum PlayMode { StopAll = 4 }

	public enum ScaleMode { ScaleAndCrop = 1 }

	public enum ScreenOrientation { LandscapeLeft = 3 }

	public enum AndroidActivityIndicatorStyle { Large = 0 }

	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
	}

	public class AudioClip : Object
	{
	}

	[Serializable]
	public class GUIStyleState
	{
		public Texture2D background;
	}

	[Serializable]
	public class GUIStyle
	{
		public GUIStyleState normal = new GUIStyleState();
		public GUIStyleState hover = new GUIStyleState();
		public GUIStyleState active = new GUIStyleState();
	}

	/// <summary>One GUI pass a frame; each call is listed in Engine.drawn.</summary>
	public static class GUI
	{
		/// <summary>True for the first button of the pass that holds the pending click, which it takes.</summary>
		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Engine.Draw("button", position, style.normal.background);
			if (Engine.click.HasValue && position.Contains(Engine.click.Value))
			{
				Engine.click = null;
				return true;
			}
			return false;
		}

		public static void DrawTexture(Rect position, Texture image)
		{
			Engine.Draw("texture", position, image);
		}

		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend, float imageAspect)
		{
			Engine.Draw("texture", position, image);
		}
	}

	public class AnimationState
	{
		/// <summary>How long the clip has played.</summary>
		public float time;

		/// <summary>Where the host gives one, the clip stops at its end.</summary>
		public float length;

		internal bool playing;
	}

	public class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		public AnimationState this[string name]
		{
			get
			{
				if (!states.ContainsKey(name))
				{
					states[name] = new AnimationState();
				}
				return states[name];
			}
		}

		/// <summary>The clip playing, or null.</summary>
		public string playing
		{
			get { return states.FirstOrDefault(s => s.Value.playing).Key; }
		}

		/// <summary>Switches to the clip; a clip that is already playing is not rewound.</summary>
		public void Play(string animation, PlayMode mode)
		{
			AnimationState state = this[animation];
			if (state.playing)
			{
				return;
			}
			foreach (AnimationState other in states.Values)
			{
				Stop(other);
			}
			state.playing = true;
		}

		internal void Advance(float deltaTime)
		{
			foreach (AnimationState state in states.Values.Where(s => s.playing))
			{
				state.time += deltaTime;
				if (state.length > 0f && state.time >= state.length)
				{
					Stop(state);
				}
			}
		}

		static void Stop(AnimationState state)
		{
			state.playing = false;
			state.time = 0f;
		}
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
			Console.WriteLine(name + ": audio plays");
		}

		public void Stop()
		{
			isPlaying = false;
			Console.WriteLine(name + ": audio stops");
		}
	}

	/// <summary>Loads the files under Assets/Resources beside the program.</summary>
	public static class Resources
	{
		static readonly string[] sounds = { ".wav", ".mp3", ".ogg" };

		/// <summary>
		/// The file named by the path, whatever its extension and the case of its name (the engine
		/// ignores case), or null where none is.
		/// </summary>
		public static Object Load(string path)
		{
			string folder = Path.GetDirectoryName(Path.Combine(AppContext.BaseDirectory, "Assets", "Resources", path));
			if (!Directory.Exists(folder))
			{
				return null;
			}
			string file = Directory.GetFiles(folder).FirstOrDefault(f => string.Equals(Path.GetFileNameWithoutExtension(f), Path.GetFileName(path), StringComparison.OrdinalIgnoreCase));
			if (file == null)
			{
				return null;
			}
			if (sounds.Contains(Path.GetExtension(file).ToLowerInvariant()))
			{
				return new AudioClip { name = path };
			}
			return new Texture2D { name = path };
		}
	}

	/// <summary>
	/// Saved settings, as key=value lines in the file that PLAYERPREFS_FILE names (else
	/// PlayerPrefs.txt in the working folder), read at first use and written by Save.
	/// </summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, string> values;

		static string FilePath
		{
			get { return Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "PlayerPrefs.txt"; }
		}

		static Dictionary<string, string> Values
		{
			get
			{
				if (values == null)
				{
					values = new Dictionary<string, string>();
					if (File.Exists(FilePath))
					{
						foreach (string line in File.ReadAllLines(FilePath).Where(l => l.Contains('=')))
						{
							values[line.Substring(0, line.IndexOf('='))] = line.Substring(line.IndexOf('=') + 1);
						}
					}
				}
				return values;
			}
		}

		/// <summary>The saved number, or 0 where the key is missing.</summary>
		public static int GetInt(string key)
		{
			int value;
			return Values.ContainsKey(key) && int.TryParse(Values[key], out value) ? value : 0;
		}

		public static void SetInt(string key, int value)
		{
			Values[key] = value.ToString();
		}

		public static void SetString(string key, string value)
		{
			Values[key] = value;
		}

		public static void Save()
		{
			File.WriteAllLines(FilePath, Values.Select(v => v.Key + "=" + v.Value));
		}

		/// <summary>Forgets what was read, so that the file is read again at the next use.</summary>
		internal static void Forget()
		{
			values = null;
		}
	}

	public static class Application
	{
		/// <summary>The level that the game asked for last, by name or number, until the host takes it.</summary>
		public static string requestedLevel;

		/// <summary>Set once the game asks to quit.</summary>
		public static bool quitting;

		public static void LoadLevel(int index)
		{
			LoadLevel(index.ToString());
		}

		public static void LoadLevel(string name)
		{
			Console.WriteLine("Application.LoadLevel(" + name + ")");
			requestedLevel = name;
		}

		public static void OpenURL(string url)
		{
			Console.WriteLine("Application.OpenURL(" + url + ")");
		}

		public static void Quit()
		{
			Console.WriteLine("Application.Quit()");
			quitting = true;
		}
	}

	public static class Handheld
	{
		public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style)
		{
			Console.WriteLine("Handheld.SetActivityIndicatorStyle(" + style + ")");
		}

		public static void StartActivityIndicator()
		{
			Console.WriteLine("Handheld.StartActivityIndicator()");
		}
	}

	public static class Input
	{
		internal static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();
		internal static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();

		/// <summary>True during the one frame after the host pressed the key.</summary>
		public static bool GetKeyDown(KeyCode key)
		{
			return down.Contains(key);
		}
	}
}
