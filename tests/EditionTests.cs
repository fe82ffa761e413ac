/*
 * Checks the edition rules: the exit prompt that only one edition shows, the houses left out of
 * the free edition and the effect left out of another edition. The exit test also checks that the
 * prompt blocks other buttons until Back or Confirm.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class EditionTests {
	[Fact]
	public void ExitPromptHoldsTheGameUntilBackOrConfirm () {
		Scene.Village (0, 0);
		Assert.DoesNotContain (Host.buttons, b => b.Key == "exit_button");
		GamePlay.otherversion = OtherVersion.obberen;
		// Two frames let the GUI pick up the edition change and draw the exit button.
		Scene.Wait (2 / 30f);
		Assert.Equal (new Rect (886, 15, 59, 59), Host.buttons.First (b => b.Key == "exit_button").Value);
		Scene.Press ("exit_button");
		Assert.True (SoldavanExit.showingExit);
		Scene.Wait (1 / 30f);
		Assert.Contains (Host.textures, t => t.Key == "exit_prompt" && t.Value.width == Screen.width);
		Quaternion rotation = GameObject.Find ("Cube").transform.rotation;
		Scene.Press ("draw_button");
		Assert.True (SoldavanExit.showingExit);
		Assert.False (GameGUI.isDrawing);
		// While the prompt is up, the draw button neither starts colouring nor turns the cube.
		Assert.Equal (rotation, GameObject.Find ("Cube").transform.rotation);
		Scene.Press ("back_button");
		Assert.False (SoldavanExit.showingExit);
		Scene.Press ("exit_button");
		Scene.Press ("confirm_button");
		Assert.True (Host.quit);
		// Host.quit is cleared so later tests don't start with the game marked as quit.
		Host.quit = false;
	}

	[Fact]
	public void FreeEditionHidesThePaidHouses () {
		Scene.Village (0, 0, Version.free);
		Assert.NotNull (GameObject.Find ("House-F"));
		Assert.Null (GameObject.Find ("House-G"));
		Assert.Null (GameObject.Find ("House-Z"));
	}

	[Fact]
	public void KidzplaceHidesTheToolEffect () {
		Scene.Village (0, 0, Version.full, OtherVersion.kidzplace);
		Assert.Null (GameObject.Find ("Tool Effect"));
	}
}
