/*
 * Builds each level's scene in code and wires the scripts by setting their public fields. Register
 * maps the two level names to their builders, which the host runs when Application.LoadLevel asks
 * for a level. Each builder ends with Exit, so both levels get a SoldavanExit object with the one
 * shared skin. Make, Path, Spot and Art are the shared helpers. Make places and scales an object
 * with a Renderer and a Collider, Path makes a camera path that moves the village camera, Spot
 * gives a camera spot at z = -10, and Art gives a blank 1 by 1 texture that only carries a name.
 */
using UnityEngine;

/// <summary>
/// The two levels built in code, as their scene files would build them. The village lies along x
/// (house i at x = 10 i); the colouring objects lie far below it, around (0, -100).
/// </summary>
public static class Levels {
	static GUISkin skin = new GUISkin { name = "GameSkin" };

	public static void Register () {
		Host.levels["startGame"] = StartGame;
		Host.levels["village"] = Village;
	}

	public static void StartGame () {
		new GameObject ("Main Camera").AddComponent<Camera> ().transform.position = new Vector3 (0, 0, -10);
		new GameObject ("StartGame").AddComponent<StartGame> ().guiskin = skin;
		Exit ();
	}

	public static void Village () {
		GameGUI gui = new GameObject ("GameGUI").AddComponent<GameGUI> ();
		gui.guiskin = skin;
		gui.villageCamera = new GameObject ("Village Camera").AddComponent<Camera> ();
		gui.villageCamera.transform.position = Spot (0, 0);
		gui.coloringCamera = new GameObject ("Coloring Camera").AddComponent<Camera> ();
		gui.coloringCamera.transform.position = Spot (0, -100);
		gui.fantasyVillage = new GameObject ("Fantasy Village");
		Transform eye = gui.villageCamera.transform;
		for (int i = 0; i < 26; i++) {
			string letter = ((char)('A' + i)).ToString ();
			GameObject house = Make ("House-" + letter, gui.fantasyVillage.transform, i * 10, 0, 4);
			gui.allHouses.Add (house);
			// Houses from index 6 on (G to Z) also go into paidHouses, while A to F stay only in
			// allHouses.
			if (i >= 6) {
				gui.paidHouses.Add (house);
			}
			gui.startCameraPaths.Add (Path ("Start Path " + letter, eye, 2, Spot (i * 10 - 6, 3), Spot (i * 10 - 3, 3), Spot (i * 10, 0)));
			// Path i runs from house i to house i + 1, and the modulo closes the ring: for i = 25
			// it ends at x = 0, which is house A.
			gui.movementCameraPaths.Add (Path ("Path " + letter, eye, 2, Spot (i * 10, 0), Spot (i * 10 + 5, 4), Spot ((i + 1) % 26 * 10, 0)));
		}
		gui.freePathFtoA = Path ("Path F-A", eye, 3, Spot (50, 0), Spot (25, 8), Spot (0, 0));

		Transform coloring = new GameObject ("Coloring").transform;
		coloring.position = new Vector3 (0, -100, 0);
		ColoringApplication app = new GameObject ("ColoringApplication").AddComponent<ColoringApplication> ();
		gui.coloringApp = app;
		GameObject picture = Make ("Picture", coloring, 0, 0, 7);
		// The four layer objects start inactive, so GameObject.Find does not return them while
		// they stay inactive.
		foreach (string layer in new string[] { "Fill Layer 1", "Fill Layer 2", "Draw Layer", "Lines" }) {
			GameObject g = new GameObject (layer);
			g.transform.parent = picture.transform;
			g.SetActive (false);
		}
		gui.picture = app.picture = picture.AddComponent<CPKPicture> ();
		app.colors = new Color[16];
		for (int i = 0; i < 16; i++) {
			// Colour i takes its red from its low two bits and its green from its high two bits,
			// in steps of a third, and its blue falls as red rises. For i = 6 that gives red 2/3,
			// green 1/3 and blue 1/3.
			app.colors[i] = new Color ((i & 3) / 3f, (i >> 2) / 3f, 1 - (i & 3) / 3f);
			// The first eight swatches stand in a column at x 5.5 and the rest in a column at x
			// 6.7, each column running from y 3.5 down to -3.5.
			Make ("Color-" + (i + 1), coloring, i < 8 ? 5.5f : 6.7f, 3.5f - i % 8, 0.9f);
		}
		app.sizes = new int[] { 8, 14, 22, 36 };
		for (int i = 1; i <= 4; i++) {
			Make ("Brush-" + i, coloring, -6.5f, 3 - i, 0.9f);
		}
		Make ("Draw", coloring, -7.2f, -2.5f, 0.9f);
		Make ("Fill", coloring, -5.8f, -2.5f, 0.9f);
		Make ("Cube", coloring, -6.5f, 3.3f, 1);
		app.toolEffect = Make ("Tool Effect", coloring, 0, 0, 1);
		app.colorEffect = Make ("Color Effect", coloring, 5.5f, 3.5f, 1);
		app.draw_normal = Art ("draw_normal");
		app.draw_over = Art ("draw_over");
		app.fill_normal = Art ("fill_normal");
		app.fill_over = Art ("fill_over");
		app.brush_normal = Art ("brush_normal");
		app.brush_selected = Art ("brush_selected");
		Exit ();
	}

	static void Exit () {
		SoldavanExit exit = new GameObject ("SoldavanExit").AddComponent<SoldavanExit> ();
		exit.guiskin = skin;
		exit.backgroundPrompt = Art ("exit_prompt");
		exit.exitButtonTexture = Art ("exit_button");
	}

	static Texture2D Art (string name) {
		Texture2D texture = new Texture2D (1, 1);
		texture.name = name;
		return texture;
	}

	static Vector3 Spot (float x, float y) {
		return new Vector3 (x, y, -10);
	}

	static GameObject Make (string name, Transform parent, float x, float y, float size) {
		GameObject g = new GameObject (name);
		g.transform.parent = parent;
		g.transform.localPosition = new Vector3 (x, y, 0);
		g.transform.localScale = new Vector3 (size, size, 1);
		g.AddComponent<Renderer> ();
		g.AddComponent<Collider> ();
		return g;
	}

	static CameraPathBezierAnimator Path (string name, Transform target, float seconds, params Vector3[] points) {
		CameraPathBezierAnimator path = new GameObject (name).AddComponent<CameraPathBezierAnimator> ();
		path.animationTarget = target;
		path.pathTime = seconds;
		path.controlPoints = points;
		return path;
	}
}
