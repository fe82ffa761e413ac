/*
 * Draws an exit button and a confirm-to-quit prompt, only for one OtherVersion value.
 */
using UnityEngine;

public class SoldavanExit : MonoBehaviour {
	public Texture backgroundPrompt;
	public GUISkin guiskin;
	public Texture exitButtonTexture;
	public static bool showingExit = false;

	// Use this for initialization
	void Start () {
		// showingExit is static and outlives scene loads, so each scene starts with the prompt
		// closed.
		showingExit = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnGUI() {
		float ratioX = Screen.width / 1920.0f;
		float ratioY = Screen.height / 1080.0f;
		
		if(GamePlay.otherversion == OtherVersion.obberen) {
			// A depth of -50 puts this GUI in front of scripts at the default depth, such as
			// GameGUI.
			GUI.depth = -50;
			
			GUI.skin = guiskin;	

			if(!showingExit) {
				// The x offset mirrors GameGUI's buttons: 1920 - 148 = 1772 leaves a 30-pixel
				// right margin at the reference size.
				if(GUI.Button(new Rect(Screen.width - 148 * ratioX,30 * ratioY,118 * ratioX, 118*ratioY),string.Empty, "exit_button")) {
					showingExit = true;
				}
			} else {
				GUI.DrawTexture(new Rect(Screen.width - 148 * ratioX,30 * ratioY,118 * ratioX, 118*ratioY), exitButtonTexture);
				GUI.DrawTexture (new Rect(0, 0, Screen.width, Screen.height),backgroundPrompt, ScaleMode.StretchToFill);
	
				if(GUI.Button(new Rect(693 * ratioX,538 * ratioY,118 * ratioX, 118*ratioY),string.Empty, "back_button")) {
					showingExit = false;
				}
				
				if(GUI.Button(new Rect(1115 * ratioX,538 * ratioY,118 * ratioX, 118*ratioY),string.Empty, "confirm_button")) {
					Application.Quit();
				}

				// This transparent full-screen button catches clicks that miss the back and
				// confirm buttons, so they do not reach the GUI behind the prompt.
				if(GUI.Button (new Rect(0, 0, Screen.width, Screen.height), string.Empty, "trans_button")) {

				}
			}
		}
	}
}
