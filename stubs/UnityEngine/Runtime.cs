// Stand-in for the Unity engine's application, saved settings, input, time, screen and IMGUI.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine {
	public enum SystemLanguage {
		Afrikaans, Arabic, Basque, Belarusian, Bulgarian, Catalan, Chinese, Czech, Danish, Dutch, English, Estonian,
		Faroese, Finnish, French, German, Greek, Hebrew, Hungarian, Icelandic, Indonesian, Italian, Japanese, Korean,
		Latvian, Lithuanian, Norwegian, Polish, Portuguese, Romanian, Russian, SerboCroatian, Slovak, Slovenian,
		Spanish, Swedish, Thai, Turkish, Ukrainian, Vietnamese, Unknown
	}

	public static class Application {
		public static SystemLanguage systemLanguage {
			get {
				SystemLanguage language;
				return Enum.TryParse (CultureInfo.CurrentUICulture.EnglishName.Split (' ')[0], out language) ? language : SystemLanguage.Unknown;
			}
		}

		/// <summary>
		/// The level loads at the end of the current frame.
		/// </summary>
		public static void LoadLevel (string name) {
			Host.pendingLevel = name;
		}

		public static void Quit () {
			Console.WriteLine ("quit");
			Host.quit = true;
		}
	}

	/// <summary>
	/// Kept in PlayerPrefs.txt in the working directory: read on first use, written by Save.
	/// </summary>
	public static class PlayerPrefs {
		const string file = "PlayerPrefs.txt";
		static Dictionary<string, string> values = File.Exists (file) ? File.ReadAllLines (file).Select (l => l.Split ('\t')).ToDictionary (p => p[0], p => p[1]) : new Dictionary<string, string> ();

		public static int GetInt (string key, int defaultValue) {
			string value;
			return values.TryGetValue (key, out value) ? int.Parse (value) : defaultValue;
		}

		public static string GetString (string key) {
			string value;
			return values.TryGetValue (key, out value) ? value : "";
		}

		public static void SetInt (string key, int value) {
			values[key] = value.ToString ();
		}

		public static void SetString (string key, string value) {
			values[key] = value;
		}

		public static void Save () {
			File.WriteAllLines (file, values.Select (p => p.Key + "\t" + p.Value));
		}

		public static void DeleteAll () {
			values.Clear ();
		}
	}

	public static class Input {
		internal static int buttonDown = -1, buttonUp = -1;

		/// <summary>
		/// In pixels from the bottom-left.
		/// </summary>
		public static Vector3 mousePosition { get; internal set; }

		public static bool GetMouseButtonDown (int button) {
			return buttonDown == button;
		}

		public static bool GetMouseButtonUp (int button) {
			return buttonUp == button;
		}
	}

	public static class Time {
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
	}

	public static class Screen {
		public static int width { get; internal set; } = 960;
		public static int height { get; internal set; } = 540;
	}

	public class WaitForSeconds {
		internal float seconds;

		public WaitForSeconds (float seconds) {
			this.seconds = seconds;
		}
	}

	public class GUISkin : Object {
	}

	public enum ScaleMode { StretchToFill }

	/// <summary>
	/// Rects are in GUI pixels from the top-left. What a pass draws stays in Host for the host to read.
	/// </summary>
	public static class GUI {
		public static GUISkin skin;

		/// <summary>
		/// Orders the calling script's OnGUI from the next frame on, lower first.
		/// </summary>
		public static int depth { set { Host.guiBehaviour.guiDepth = value; } }

		/// <summary>
		/// True in the frame the left button goes up inside the rect, for the first button of the pass
		/// that contains the point.
		/// </summary>
		public static bool Button (Rect position, string text, string style) {
			Host.buttons.Add (new KeyValuePair<string, Rect> (style, position));
			float x = Input.mousePosition.x, y = Screen.height - Input.mousePosition.y;
			if (!Host.guiClick || x < position.x || y < position.y || x > position.x + position.width || y > position.y + position.height) {
				return false;
			}
			Host.guiClick = false;
			return true;
		}

		public static void DrawTexture (Rect position, Texture image) {
			Host.textures.Add (new KeyValuePair<string, Rect> (image == null ? null : image.name, position));
		}

		public static void DrawTexture (Rect position, Texture image, ScaleMode scaleMode) {
			DrawTexture (position, image);
		}
	}
}
