/*
 * Walks the village flow: start screen, resets for a new version, colouring a house picture,
 * moving between letters and the round rollover. Each test starts from Scene.Prefs or
 * Scene.Village, so it sets the saved letter and round first and then loads a level. Letters are
 * indexed from zero, and the same index picks the start path, the movement path and the spoken
 * letter.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class VillageTests {
	[Fact]
	public void StartButtonOpensTheVillageAtTheSavedLetter () {
		Scene.Prefs (3, 0);
		GameGUI.isStarted = false;
		Scene.Load ("startGame");
		Assert.Equal ("menumusic", MusicEffect.Instance._audio.clip.name);
		Scene.Press ("start_button");
		Scene.Wait (0.1f);
		Assert.Equal ("villagemusic", MusicEffect.Instance._audio.clip.name);
		Assert.Same (GameGUI.gameGUI.villageCamera, Camera.main);
		// The start screen begins the start path of the saved letter, index 3.
		Assert.True (GameGUI.gameGUI.startCameraPaths[3].isPlaying);
	}

	[Fact]
	public void VillageBeforeTheStartGoesToTheStartScreen () {
		Scene.Prefs (0, 0);
		GameGUI.isStarted = false;
		Scene.Load ("village");
		Assert.NotNull (GameObject.Find ("StartGame"));
		Assert.Null (GameObject.Find ("GameGUI"));
	}

	[Fact]
	public void NewVersionResetsProgressAndSound () {
		Scene.Prefs (4, 2);
		// This stored version string differs from the current one, so loading resets the progress
		// and sound settings and writes the new version string.
		PlayerPrefs.SetString ("Current_Version", "full1.0.0");
		PlayerPrefs.SetInt ("MusicOn", 1);
		PlayerPrefs.SetInt ("SoundOn", 1);
		GameGUI.isStarted = true;
		Scene.Load ("village");
		Assert.Equal ("full" + GamePlay.versionNumber, PlayerPrefs.GetString ("Current_Version"));
		// The -1 default tells a missing key apart from one reset to 0.
		Assert.Equal (new[] { 0, 0, 0, 0 }, new[] { "LetterOn", "RoundOn", "MusicOn", "SoundOn" }.Select (key => PlayerPrefs.GetInt (key, -1)));
	}

	[Fact]
	public void DrawButtonColoursTheHousePicture () {
		GameGUI gui = Scene.Village (2, 1);
		Scene.Press ("draw_button");
		Assert.Equal ("cheese", gui.picture.texture.name);
		Assert.Same (gui.villageCamera, Camera.main);
		// The camera only switches to colouring after a delay, not on the press itself.
		Scene.Wait (0.6f);
		Assert.Same (gui.coloringCamera, Camera.main);
		Assert.False (gui.fantasyVillage.activeInHierarchy);
		Assert.Same (gui.picture.texture, GameObject.Find ("Cube").renderer.material.mainTexture);
	}

	[Fact]
	public void ColouringMenuSetsTheBrushAndFillPaintsOneArea () {
		GameGUI gui = Scene.Village (0, 0);
		CPKPicture picture = gui.picture;
		Scene.Press ("draw_button");
		Scene.Wait (0.7f);
		Scene.Tap ("Color-3");
		// Object names count from 1 and the colour array from 0, so Color-3 selects colors[2].
		Assert.Equal (gui.coloringApp.colors[2], picture.brushColor);
		Assert.Equal (GameObject.Find ("Color-3").transform.position, gui.coloringApp.colorEffect.transform.position);
		Scene.Tap ("Brush-1");
		Assert.Equal (8, picture.brushSize);
		Assert.Equal (new[] { "brush_selected", "brush_normal", "brush_normal", "brush_normal" }, Enumerable.Range (1, 4).Select (i => Scene.TextureOf ("Brush-" + i)));
		Scene.Tap ("Draw");
		Assert.Equal (CPKPicture.CPKColouringType.DRAW, picture.type);
		Assert.Equal (new[] { "draw_over", "fill_normal" }, new[] { Scene.TextureOf ("Draw"), Scene.TextureOf ("Fill") });
		Scene.Tap ("Fill");
		Assert.Equal (CPKPicture.CPKColouringType.FILL, picture.type);
		Assert.Equal (new[] { "draw_normal", "fill_over" }, new[] { Scene.TextureOf ("Draw"), Scene.TextureOf ("Fill") });

		Color white = new Color (1, 1, 1), line = new Color (0, 0, 0);
		Texture2D art = new Texture2D (8, 8);
		for (int i = 0; i < 64; i++) {
			// Here i % 8 is x and i / 8 is y. This draws a black vertical line at x = 4 on white
			// and splits the picture into a left area (x 0 to 3) and a right one.
			art.SetPixel (i % 8, i / 8, i % 8 == 4 ? line : white);
		}
		picture.LoadPicture (art);
		// Tapping 2 units left of centre lands in the left area. The fill reaches its corners
		// (0,7) and (3,0) but stops at the line, and (5,3) on the right stays white.
		Scene.Tap ("Picture", -2);
		Assert.Equal (picture.brushColor, picture.texture.GetPixel (0, 7));
		Assert.Equal (picture.brushColor, picture.texture.GetPixel (3, 0));
		Assert.Equal (line, picture.texture.GetPixel (4, 3));
		Assert.Equal (white, picture.texture.GetPixel (5, 3));
	}

	[Fact]
	public void BackButtonReturnsToTheVillageAndMovesOn () {
		GameGUI gui = Scene.Village (2, 1);
		Scene.Press ("draw_button");
		Scene.Wait (0.7f);
		Scene.Press ("back_button");
		Assert.Same (gui.villageCamera, Camera.main);
		Assert.True (gui.fantasyVillage.activeInHierarchy);
		// The next letter's path starts only after a delay, and the saved letter advances from 2
		// to 3.
		Assert.False (gui.movementCameraPaths[2].isPlaying);
		Scene.Wait (0.7f);
		Assert.True (gui.movementCameraPaths[2].isPlaying);
		Assert.Equal (3, PlayerPrefs.GetInt ("LetterOn", 0));
	}

	[Fact]
	public void NextSaysTheLetterAndHomeGoesBackToA () {
		GameGUI gui = Scene.Village (2, 1);
		Scene.Press ("next_button");
		// Letter index 2 is spoken as "c".
		Assert.Equal ("c", SoundEffect.Instance._audio.clip.name);
		Assert.True (gui.movementCameraPaths[2].isPlaying);
		Assert.Equal (3, GameGUI.letterOn);
		Scene.Press ("home_button");
		Assert.True (gui.startCameraPaths[0].isPlaying);
		// Home sends the camera back to letter A and clears both the in-memory and the saved
		// letter and round.
		Assert.Equal (new[] { 0, 0, 0, 0 }, new[] { GameGUI.letterOn, GameGUI.roundOn, PlayerPrefs.GetInt ("LetterOn", -1), PlayerPrefs.GetInt ("RoundOn", -1) });
	}

	[Fact]
	public void LeavingZOrFreeFStartsTheNextRound () {
		GameGUI gui = Scene.Village (0, 0);
		gui.MoveToNextLetter (5);
		Assert.Equal (6, GameGUI.letterOn);
		// Leaving Z (index 25) wraps to letter 0 and increments the round, here 0 to 1, which is
		// saved as well.
		gui.MoveToNextLetter (25);
		Assert.True (gui.movementCameraPaths[25].isPlaying);
		Assert.Equal (new[] { 0, 1, 1 }, new[] { GameGUI.letterOn, GameGUI.roundOn, PlayerPrefs.GetInt ("RoundOn", -1) });
		GameGUI.roundOn = 2;
		// Round 2 rolls back to 0, so there are three rounds.
		gui.MoveToNextLetter (25);
		Assert.Equal (0, GameGUI.roundOn);
		GamePlay.version = Version.free;
		// In the free edition, F (index 5) is the last letter, so leaving it takes the F-to-A path
		// and starts the next round.
		gui.MoveToNextLetter (5);
		Assert.True (gui.freePathFtoA.isPlaying);
		Assert.Equal (new[] { 0, 1 }, new[] { GameGUI.letterOn, GameGUI.roundOn });
	}
}
