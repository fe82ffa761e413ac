/*
 * Runs the game headless: the arguments become GamePlay settings, the first level is loaded, and
 * each input line then becomes host frames or a printed report. Reading stops on quit, at the end
 * of input, or once Application.Quit has set Host.quit.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Globalization;

/// <summary>
/// Plays Unity's part: the editions from the arguments, the levels, and the mouse from standard input
/// (click X Y, rclick X Y, wait SECONDS, look, quit), in screen pixels from the top-left.
/// </summary>
public static class Program {
	public static void Main (string[] args) {
		foreach (string arg in args) {
			Version version;
			OtherVersion otherversion;
			// An argument that parses as a Version or an OtherVersion sets that setting, and one
			// text may set both; a later match overrides an earlier one.
			if (System.Enum.TryParse (arg, out version)) {
				GamePlay.version = version;
			}
			if (System.Enum.TryParse (arg, out otherversion)) {
				GamePlay.otherversion = otherversion;
			}
		}
		Levels.Register ();
		Application.LoadLevel ("startGame");
		// The zero-length frame only performs the queued load of startGame; the next frame runs
		// Start, Update and the first GUI pass of the new level's objects.
		Host.Frame (0);
		Host.Frame (1 / 30f);
		string line;
		while (!Host.quit && (line = System.Console.ReadLine ()) != null) {
			string[] word = line.Split (' ');
			switch (word[0]) {
			case "click":
			case "rclick":
				Host.Click (word[0] == "click" ? 0 : 1, Number (word[1]), Number (word[2]));
				break;
			case "wait":
				// For example, wait 0.5 gives 15 frames of 1/30 second, while a time below 1/60
				// second rounds to no frames at all.
				for (int i = (int)System.Math.Round (Number (word[1]) * 30); i > 0; i--) {
					Host.Frame (1 / 30f);
				}
				break;
			case "look":
				Look ();
				break;
			case "quit":
				return;
			}
		}
	}

	static float Number (string text) {
		return float.Parse (text, CultureInfo.InvariantCulture);
	}

	static void Print (string format, params object[] values) {
		System.Console.WriteLine (string.Format (CultureInfo.InvariantCulture, format, values));
	}

	static void Look () {
		Camera camera = Camera.main;
		Print ("camera {0}", camera.gameObject.name);
		foreach (GameObject g in Host.objects) {
			Vector3 p = camera.WorldToScreenPoint (g.transform.position);
			if (g.renderer != null && g.activeInHierarchy && p.x >= 0 && p.x <= Screen.width && p.y >= 0 && p.y <= Screen.height) {
				Texture texture = g.renderer.material.mainTexture;
				Print ("object {0} at ({1:0}, {2:0}) texture {3} color {4}", g.name, p.x, Screen.height - p.y, texture == null ? "none" : texture.name, g.renderer.material.color);
			}
		}
		Show ("button", Host.buttons);
		Show ("texture", Host.textures);
	}

	static void Show (string kind, List<KeyValuePair<string, Rect>> items) {
		foreach (KeyValuePair<string, Rect> item in items) {
			Print ("{0} {1} ({2:0.#}, {3:0.#}, {4:0.#}, {5:0.#})", kind, item.Key, item.Value.x, item.Value.y, item.Value.width, item.Value.height);
		}
	}
}
