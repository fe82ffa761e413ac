/*
 * Plays the menu music on start and draws one start button, laid out for 1920 by 1080 and scaled
 * to the screen, that loads the village.
 */
using UnityEngine;

public class StartGame : MonoBehaviour {
	public GUISkin guiskin;

	// Use this for initialization
	void Start () {
		MusicEffect.Play (Music.menumusic);
	}

	void OnGUI() {
		float ratioX = Screen.width / 1920.0f;
		float ratioY = Screen.height / 1080.0f;

		GUI.skin = guiskin;

		if(GUI.Button(new Rect(801 * ratioX,781 * ratioY,318 * ratioX, 118*ratioY),string.Empty, "start_button")) {
			GameGUI.isStarted = true;
			Application.LoadLevel ("village");
		}
	}
}
