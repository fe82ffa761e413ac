/*
 * Sets up saved progress and edition, loads levels, and advances a fixed 1/30 s frame clock. It
 * also turns button names and scene objects into clicks. Test parallelization is off because every
 * test shares the static game state and PlayerPrefs.
 */
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Drives the example's levels as the example does: frames of 1/30 s and clicks.
/// </summary>
static class Scene {
	/// <summary>
	/// Registers the level builders once, before the first use of any helper.
	/// </summary>
	static Scene () {
		Levels.Register ();
	}

	public static void Prefs (int letter, int round, Version version = Version.full, OtherVersion other = OtherVersion.w7partner) {
		GamePlay.version = version;
		GamePlay.otherversion = other;
		GameGUI.showDrawingMenu = false;
		PlayerPrefs.DeleteAll ();
		// Stores the current version string so that loading the village is not treated as a
		// version change, which would reset the saved letter and round.
		PlayerPrefs.SetString ("Current_Version", version.ToString () + GamePlay.versionNumber);
		PlayerPrefs.SetInt ("LetterOn", letter);
		PlayerPrefs.SetInt ("RoundOn", round);
	}

	public static GameGUI Village (int letter, int round, Version version = Version.full, OtherVersion other = OtherVersion.w7partner) {
		Prefs (letter, round, version, other);
		// Marks the game as started so the village level doesn't send the player back to the start
		// screen.
		GameGUI.isStarted = true;
		Load ("village");
		return GameGUI.gameGUI;
	}

	public static void Load (string level) {
		Application.LoadLevel (level);
		Wait (2 / 30f);
	}

	public static void Wait (float seconds) {
		// The frame count is seconds times 30, rounded: 0.5 gives 15 frames and 0.1 gives 3.
		// Anything under 1/60 s runs no frame.
		for (int i = (int)System.Math.Round (seconds * 30); i > 0; i--) {
			Host.Frame (1 / 30f);
		}
	}

	/// <summary>
	/// Clicks the middle of the button as the next frame draws it.
	/// </summary>
	public static void Press (string style) {
		// Button rects are collected while a frame draws, so one frame has to run first. First
		// throws if the button was not drawn.
		Wait (1 / 30f);
		Rect r = Host.buttons.First (b => b.Key == style).Value;
		Host.Click (0, r.x + r.width / 2, r.y + r.height / 2);
	}

	public static void Tap (string name, float dx = 0) {
		Vector3 p = Camera.main.WorldToScreenPoint (GameObject.Find (name).transform.position + new Vector3 (dx, 0, 0));
		// Click uses the same top-down coordinates as the button rects, so the bottom-up y from
		// WorldToScreenPoint is flipped. dx shifts the point in world units before projecting.
		Host.Click (0, p.x, Screen.height - p.y);
	}

	public static string TextureOf (string name) {
		return GameObject.Find (name).renderer.material.mainTexture.name;
	}
}
