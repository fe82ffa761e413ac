/*
 * Drives the village screen: it restores progress from PlayerPrefs, flies the village camera along
 * Bezier paths from house to house, and switches between the village camera and a coloring camera
 * that shows the picture for the current letter and round. The static letterOn and roundOn fields
 * hold the shared progress. OnGUI buttons call SwitchToDrawingMode, goToNextHouse and goBackToA,
 * and every move writes the new values back to PlayerPrefs. Drawing mode is left through
 * SwitchToVillageMode, whose delayed PauseBeforeMoving advances to the next letter, so leaving a
 * picture moves the camera on. Timed steps are scheduled with Invoke by method name, so those
 * methods must keep their names.
 */
using UnityEngine;
using System.Collections.Generic;

public class GameGUI : MonoBehaviour {
	public Camera villageCamera;
	public Camera coloringCamera;
	public GameObject fantasyVillage;
	public CPKPicture picture;
	/// <summary>
	/// One path per starting letter; Start and goBackToA index it with letterOn, so it needs an
	/// entry for each letter value that can be saved.
	/// </summary>
	public List<CameraPathBezierAnimator> startCameraPaths = new List<CameraPathBezierAnimator> ();
	/// <summary>
	/// Indexed by the letter being left in MoveToNextLetter, so it needs entries 0 through 25 in
	/// the full version and 0 through 4 in the free one.
	/// </summary>
	public List<CameraPathBezierAnimator> movementCameraPaths = new List<CameraPathBezierAnimator> ();
	public ColoringApplication coloringApp;
	/// <summary>
	/// Played instead of a movement path when the free version reaches letter index 5, taking the
	/// camera back to the first house.
	/// </summary>
	public CameraPathBezierAnimator freePathFtoA;
	/// <summary>
	/// Set in Start; goToNextHouse and PauseBeforeMoving call MoveToNextLetter through it.
	/// </summary>
	public static GameGUI gameGUI;
	/// <summary>
	/// Current letter index, 0 to 25, saved under "LetterOn".
	/// </summary>
	public static int letterOn;
	/// <summary>
	/// Current round, 0 to 2; it picks the picture folder in ResetDrawing and is saved under
	/// "RoundOn".
	/// </summary>
	public static int roundOn;
	public static bool isStarted;
	public static bool isDrawing;
	public static bool gamePaused;
	/// <summary>
	/// Deactivated in Start when the free version runs.
	/// </summary>
	public List<GameObject> paidHouses = new List<GameObject>();
	public List<GameObject> allHouses = new List<GameObject>();
	public static bool exitVillage = true;
	public static bool escPaused;
	public static bool screenDraw;
	public static bool showDrawingMenu;
	public GUISkin guiskin;

	void Awake () {
		// Check if the app is new
		string currentVersion = PlayerPrefs.GetString ("Current_Version");
		// The key joins the Version enum name with versionNumber, so Version.full and "1.0.1" give
		// "full1.0.1"; changing either one counts as a new install.
		string nowVersion = GamePlay.version.ToString() + GamePlay.versionNumber;
		
		// On a new key every saved setting and progress value goes back to 0, so music and sound
		// start unmuted and play starts at the first letter of round 0.
		if (currentVersion != nowVersion) {
			PlayerPrefs.SetString ("Current_Version", nowVersion);
			PlayerPrefs.SetInt ("MusicOn", 0);
			PlayerPrefs.SetInt ("SoundOn", 0);
			PlayerPrefs.SetInt ("LetterOn", 0);
			PlayerPrefs.SetInt ("RoundOn", 0);
			
			PlayerPrefs.Save ();
		}
		
		// Until isStarted is set, the start scene is loaded instead of the village being set up.
		if (!GameGUI.isStarted) {
			Application.LoadLevel ("startGame");
		} else {
			// A stored 1 means muted; a missing key reads as 0, which means unmuted.
			MusicEffect.isMute = PlayerPrefs.GetInt ("MusicOn", 0) == 1;
			SoundEffect.isMute = PlayerPrefs.GetInt ("SoundOn", 0) == 1;
			
			// For this OtherVersion value both mute flags are forced off, whatever was saved.
			if(GamePlay.otherversion == OtherVersion.obberen) {
				MusicEffect.isMute = false;
				SoundEffect.isMute = false;
			}
			
			MusicEffect.Play (Music.gamemusic);
			fantasyVillage.SetActive (true);
			villageCamera.enabled = true;
			coloringCamera.enabled = false;
			screenDraw = false;
			Camera.SetupCurrent (villageCamera);
			GameGUI.isDrawing = false;
		}
	}

	void Start () {
		// The static reference is only set here, after Awake, so code that uses gameGUI must run
		// after this object's Start.
		gameGUI = this;
		letterOn = PlayerPrefs.GetInt ("LetterOn", 0);
		roundOn = PlayerPrefs.GetInt ("RoundOn", 0);

		if(GamePlay.version == Version.free) {
			for(int i=0; i<paidHouses.Count; i++) {
				paidHouses[i].SetActive(false);
			}
		}

		// Resumes at the saved letter; a saved letter beyond the size of the list throws here.
		CameraPathBezierAnimator animator = startCameraPaths [letterOn];
		animator.Seek (0.0f);
		animator.Play ();
	}

	void Update () {
		
	}

	void OnGUI() {
		// The layout is authored for 1920x1080 and scaled per axis; on 1280x720 both ratios are
		// 0.667, so the draw button sits at (600.7, 621.3) with a size of 78.7.
		float ratioX = Screen.width / 1920.0f;
		float ratioY = Screen.height / 1080.0f;

		GUI.skin = guiskin;

		// The back button shares its rect with the home button below; in these flows
		// showDrawingMenu is only true while isDrawing is true, so the two never appear together,
		// and during the 0.6 s delay into drawing neither one shows.
		if(showDrawingMenu) {
			if(GUI.Button(new Rect(30 * ratioX,30 * ratioY,118 * ratioX, 118*ratioY),string.Empty, "back_button")) {
				SwitchToVillageMode(letterOn);
			}
		}

		// Village controls appear only while not drawing.
		if(!isDrawing) {
			if(GUI.Button(new Rect(901 * ratioX,932 * ratioY,118 * ratioX, 118*ratioY),string.Empty, "draw_button")) {
				SwitchToDrawingMode(letterOn);
			}

			if(GUI.Button(new Rect(1772 * ratioX,932 * ratioY,118 * ratioX, 118*ratioY),string.Empty, "next_button")) {
				goToNextHouse();
			}

			if(GUI.Button(new Rect(30 * ratioX,30 * ratioY,118 * ratioX, 118*ratioY),string.Empty, "home_button")) {
				goBackToA();
			}
		}
	}

	public void SwitchToDrawingMode(int letter) {
		// The guard stops a second click from scheduling another switch. isDrawing is set at once,
		// so OnGUI hides the village buttons during the delay, and the picture is loaded from the
		// static letterOn before the cameras change.
		if(!isDrawing) {
			screenDraw = true;
			ResetDrawing(letterOn);
			isDrawing = true;

			// The camera switch waits 0.6 s; renaming PauseBeforeDrawing breaks this string-based
			// call.
			Invoke("PauseBeforeDrawing", 0.6f);
		}
	}

	/// <summary>
	/// Completes the switch begun by SwitchToDrawingMode: the coloring camera turns on, the village
	/// is hidden and the back button is shown.
	/// </summary>
	public void PauseBeforeDrawing() {
		coloringCamera.enabled = true;
		villageCamera.enabled = false;
		fantasyVillage.SetActive (false);
		Camera.SetupCurrent(coloringCamera);
		isDrawing = true;
		showDrawingMenu = true;
	}
	
	public void SwitchToVillageMode(int letter) {
		fantasyVillage.SetActive (true);
		villageCamera.enabled = true;
		coloringCamera.enabled = false;
		screenDraw = false;
		Camera.SetupCurrent(villageCamera);
		isDrawing = false;
		showDrawingMenu = false;
		
		// The village view comes back at once, and the move to the next letter follows 0.7 s
		// later.
		Invoke("PauseBeforeMoving", 0.7f);
	}

	/// <summary>
	/// MoveToNextLetter plays the path for the current letter and saves the new progress.
	/// </summary>
	public void PauseBeforeMoving() {
		exitVillage = true;
		gameGUI.MoveToNextLetter (letterOn);
	}

	public void ResetDrawing(int letter) {
		// Rounds 2 and 1 load from their own folders; any other round, including 0, uses
		// "Pictures/0". Each asset must be a texture under a Resources folder, or the load gives
		// null.
		if (roundOn == 2) {
			// A letter outside 0 to 25 matches no case and leaves the previous nextPicture in
			// place.
			switch(letter) {
			case 0: coloringApp.nextPicture = Resources.Load("Pictures/2/ant") as Texture2D; break;
			case 1: coloringApp.nextPicture = Resources.Load("Pictures/2/book") as Texture2D; break;
			case 2: coloringApp.nextPicture = Resources.Load("Pictures/2/cake") as Texture2D; break;
			case 3: coloringApp.nextPicture = Resources.Load("Pictures/2/dog") as Texture2D; break;
			case 4: coloringApp.nextPicture = Resources.Load("Pictures/2/elbow") as Texture2D; break;
			case 5: coloringApp.nextPicture = Resources.Load("Pictures/2/fish") as Texture2D; break;
			case 6: coloringApp.nextPicture = Resources.Load("Pictures/2/ghost") as Texture2D; break;
			case 7: coloringApp.nextPicture = Resources.Load("Pictures/2/heart") as Texture2D; break;
			case 8: coloringApp.nextPicture = Resources.Load("Pictures/2/island") as Texture2D; break;
			case 9: coloringApp.nextPicture = Resources.Load("Pictures/2/jar") as Texture2D; break;
			case 10: coloringApp.nextPicture = Resources.Load("Pictures/2/key") as Texture2D; break;
			case 11: coloringApp.nextPicture = Resources.Load("Pictures/2/lamb") as Texture2D; break;
			case 12: coloringApp.nextPicture = Resources.Load("Pictures/2/moon") as Texture2D; break;
			case 13: coloringApp.nextPicture = Resources.Load("Pictures/2/nose") as Texture2D; break;
			case 14: coloringApp.nextPicture = Resources.Load("Pictures/2/octopus") as Texture2D; break;
			case 15: coloringApp.nextPicture = Resources.Load("Pictures/2/pizza") as Texture2D; break;
			case 16: coloringApp.nextPicture = Resources.Load("Pictures/2/questions") as Texture2D; break;
			case 17: coloringApp.nextPicture = Resources.Load("Pictures/2/rose") as Texture2D; break;
			case 18: coloringApp.nextPicture = Resources.Load("Pictures/2/snake") as Texture2D; break;
			case 19: coloringApp.nextPicture = Resources.Load("Pictures/2/tire") as Texture2D; break;
			case 20: coloringApp.nextPicture = Resources.Load("Pictures/2/utensils") as Texture2D; break;
			case 21: coloringApp.nextPicture = Resources.Load("Pictures/2/vase") as Texture2D; break;
			case 22: coloringApp.nextPicture = Resources.Load("Pictures/2/wand") as Texture2D; break;
			case 23: coloringApp.nextPicture = Resources.Load("Pictures/2/xray") as Texture2D; break;
			case 24: coloringApp.nextPicture = Resources.Load("Pictures/2/yacht") as Texture2D; break;
			case 25: coloringApp.nextPicture = Resources.Load("Pictures/2/zipper") as Texture2D; break;
			}
		} else if (roundOn == 1) {
			switch(letter) {
			case 0: coloringApp.nextPicture = Resources.Load("Pictures/1/anchor") as Texture2D; break;
			case 1: coloringApp.nextPicture = Resources.Load("Pictures/1/bee") as Texture2D; break;
			case 2: coloringApp.nextPicture = Resources.Load("Pictures/1/cheese") as Texture2D; break;
			case 3: coloringApp.nextPicture = Resources.Load("Pictures/1/drum") as Texture2D; break;
			case 4: coloringApp.nextPicture = Resources.Load("Pictures/1/envelope") as Texture2D; break;
			case 5: coloringApp.nextPicture = Resources.Load("Pictures/1/frog") as Texture2D; break;
			case 6: coloringApp.nextPicture = Resources.Load("Pictures/1/gorilla") as Texture2D; break;
			case 7: coloringApp.nextPicture = Resources.Load("Pictures/1/hammer") as Texture2D; break;
			case 8: coloringApp.nextPicture = Resources.Load("Pictures/1/icicle") as Texture2D; break;
			case 9: coloringApp.nextPicture = Resources.Load("Pictures/1/jail") as Texture2D; break;
			case 10: coloringApp.nextPicture = Resources.Load("Pictures/1/koala") as Texture2D; break;
			case 11: coloringApp.nextPicture = Resources.Load("Pictures/1/lamp") as Texture2D; break;
			case 12: coloringApp.nextPicture = Resources.Load("Pictures/1/mushroom") as Texture2D; break;
			case 13: coloringApp.nextPicture = Resources.Load("Pictures/1/ninja") as Texture2D; break;
			case 14: coloringApp.nextPicture = Resources.Load("Pictures/1/onion") as Texture2D; break;
			case 15: coloringApp.nextPicture = Resources.Load("Pictures/1/pyramid") as Texture2D; break;
			case 16: coloringApp.nextPicture = Resources.Load("Pictures/1/quilt") as Texture2D; break;
			case 17: coloringApp.nextPicture = Resources.Load("Pictures/1/rabbit") as Texture2D; break;
			case 18: coloringApp.nextPicture = Resources.Load("Pictures/1/sock") as Texture2D; break;
			case 19: coloringApp.nextPicture = Resources.Load("Pictures/1/tent") as Texture2D; break;
			case 20: coloringApp.nextPicture = Resources.Load("Pictures/1/union") as Texture2D; break;
			case 21: coloringApp.nextPicture = Resources.Load("Pictures/1/volcano") as Texture2D; break;
			case 22: coloringApp.nextPicture = Resources.Load("Pictures/1/window") as Texture2D; break;
			case 23: coloringApp.nextPicture = Resources.Load("Pictures/1/xerox") as Texture2D; break;
			case 24: coloringApp.nextPicture = Resources.Load("Pictures/1/yarn") as Texture2D; break;
			case 25: coloringApp.nextPicture = Resources.Load("Pictures/1/zeppelin") as Texture2D; break;
			}
		} else {
			switch(letter) {
			case 0: coloringApp.nextPicture = Resources.Load("Pictures/0/apple") as Texture2D; break;
			case 1: coloringApp.nextPicture = Resources.Load("Pictures/0/baseball") as Texture2D; break;
			case 2: coloringApp.nextPicture = Resources.Load("Pictures/0/cat") as Texture2D; break;
			case 3: coloringApp.nextPicture = Resources.Load("Pictures/0/doll") as Texture2D; break;
			case 4: coloringApp.nextPicture = Resources.Load("Pictures/0/elephant") as Texture2D; break;
			case 5: coloringApp.nextPicture = Resources.Load("Pictures/0/flower") as Texture2D; break;
			case 6: coloringApp.nextPicture = Resources.Load("Pictures/0/gift") as Texture2D; break;
			case 7: coloringApp.nextPicture = Resources.Load("Pictures/0/horse") as Texture2D; break;
			case 8: coloringApp.nextPicture = Resources.Load("Pictures/0/igloo") as Texture2D; break;
			case 9: coloringApp.nextPicture = Resources.Load("Pictures/0/jet") as Texture2D; break;
			case 10: coloringApp.nextPicture = Resources.Load("Pictures/0/kite") as Texture2D; break;
			case 11: coloringApp.nextPicture = Resources.Load("Pictures/0/leaf") as Texture2D; break;
			case 12: coloringApp.nextPicture = Resources.Load("Pictures/0/mouse") as Texture2D; break;
			case 13: coloringApp.nextPicture = Resources.Load("Pictures/0/night") as Texture2D; break;
			case 14: coloringApp.nextPicture = Resources.Load("Pictures/0/owl") as Texture2D; break;
			case 15: coloringApp.nextPicture = Resources.Load("Pictures/0/puppy") as Texture2D; break;
			case 16: coloringApp.nextPicture = Resources.Load("Pictures/0/queen") as Texture2D; break;
			case 17: coloringApp.nextPicture = Resources.Load("Pictures/0/rainbow") as Texture2D; break;
			case 18: coloringApp.nextPicture = Resources.Load("Pictures/0/sailboat") as Texture2D; break;
			case 19: coloringApp.nextPicture = Resources.Load("Pictures/0/tree") as Texture2D; break;
			case 20: coloringApp.nextPicture = Resources.Load("Pictures/0/umbrella") as Texture2D; break;
			case 21: coloringApp.nextPicture = Resources.Load("Pictures/0/vegetables") as Texture2D; break;
			case 22: coloringApp.nextPicture = Resources.Load("Pictures/0/watermelon") as Texture2D; break;
			case 23: coloringApp.nextPicture = Resources.Load("Pictures/0/xylophone") as Texture2D; break;
			case 24: coloringApp.nextPicture = Resources.Load("Pictures/0/yolk") as Texture2D; break;
			case 25: coloringApp.nextPicture = Resources.Load("Pictures/0/zebra") as Texture2D; break;
			}
		}

		// Whatever nextPicture holds, including a leftover or null value, is passed to the
		// picture.
		picture.LoadPicture(coloringApp.nextPicture);
	}

	/// <summary>
	/// Resets progress to the first letter of round 0, flies along its starting path and saves both
	/// values.
	/// </summary>
	public void goBackToA() {
		letterOn = 0;
		roundOn = 0;

		CameraPathBezierAnimator animator = startCameraPaths [letterOn];
		animator.Seek (0.0f);
		animator.Play ();

		PlayerPrefs.SetInt ("LetterOn", letterOn);
		PlayerPrefs.Save ();

		PlayerPrefs.SetInt ("RoundOn", roundOn);
		PlayerPrefs.Save ();
	}

	public void goToNextHouse() {
		// Plays the sound for the letter being left before the move; a letter outside 0 to 25
		// plays nothing.
		switch (letterOn) {
		case 0: SoundEffect.Play (Sound.a); break;
		case 1: SoundEffect.Play (Sound.b); break;
		case 2: SoundEffect.Play (Sound.c); break;
		case 3: SoundEffect.Play (Sound.d); break;
		case 4: SoundEffect.Play (Sound.e); break;
		case 5: SoundEffect.Play (Sound.f); break;
		case 6: SoundEffect.Play (Sound.g); break;
		case 7: SoundEffect.Play (Sound.h); break;
		case 8: SoundEffect.Play (Sound.i); break;
		case 9: SoundEffect.Play (Sound.j); break;
		case 10: SoundEffect.Play (Sound.k); break;
		case 11: SoundEffect.Play (Sound.l); break;
		case 12: SoundEffect.Play (Sound.m); break;
		case 13: SoundEffect.Play (Sound.n); break;
		case 14: SoundEffect.Play (Sound.o); break;
		case 15: SoundEffect.Play (Sound.p); break;
		case 16: SoundEffect.Play (Sound.q); break;
		case 17: SoundEffect.Play (Sound.r); break;
		case 18: SoundEffect.Play (Sound.s); break;
		case 19: SoundEffect.Play (Sound.t); break;
		case 20: SoundEffect.Play (Sound.u); break;
		case 21: SoundEffect.Play (Sound.v); break;
		case 22: SoundEffect.Play (Sound.w); break;
		case 23: SoundEffect.Play (Sound.x); break;
		case 24: SoundEffect.Play (Sound.y); break;
		case 25: SoundEffect.Play (Sound.z); break;
		}
		
		gameGUI.MoveToNextLetter (letterOn);
	}

	/// <summary>
	/// Moves on from the given letter and saves the result. The free version stops at index 5:
	/// instead of a movement path it plays freePathFtoA and starts the next round at letter 0.
	/// </summary>
	public void MoveToNextLetter(int letter) {
		letterOn = letter;

		// In the free version at letter 4, path 4 plays and letterOn becomes 5; the next call then
		// takes this branch.
		if (GamePlay.version == Version.free && letterOn == 5) {
			freePathFtoA.Seek(0.0f);
			freePathFtoA.Play();
			letterOn = 0;
			roundOn++;
			
			if(roundOn>2) {
				roundOn = 0;
			}

			PlayerPrefs.SetInt ("RoundOn", roundOn);
			PlayerPrefs.Save ();
		} else {
			// The path is chosen by the letter being left, then letterOn steps forward.
			CameraPathBezierAnimator animator = movementCameraPaths [letterOn];
			animator.Seek (0.0f);
			animator.Play ();

			letterOn++;
			
			// After letter 25 the counter wraps to 0 and the round steps 0, 1, 2, then back to 0;
			// letter 25 in round 2 leads to letter 0 in round 0.
			if(letterOn == 26) {
				letterOn = 0;
				roundOn++;
				
				if(roundOn>2) {
					roundOn = 0;
				}

				PlayerPrefs.SetInt ("RoundOn", roundOn);
				PlayerPrefs.Save ();
			}
		}
		
		// Saved on every move, so a restart resumes at the new letter.
		PlayerPrefs.SetInt ("LetterOn", letterOn);
		PlayerPrefs.Save ();
	}
}
