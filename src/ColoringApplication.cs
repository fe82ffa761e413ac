/*
 * Drives a coloring screen made of menu objects looked up by name ("Color-1".."Color-16",
 * "Brush-1".."Brush-4", "Draw", "Fill", "Cube"). Those objects are tinted and textured to show the
 * current color, brush size and mode. Clicks are hit-tested against their colliders and update the
 * CPKPicture's brushColor, brushSize and type. Start must run first, because it caches the draw,
 * fill and cube objects that the other methods use. Each frame, Update either waits for a pending
 * nextPicture to load or handles a click, and the static pictureChanged flag makes the spinning
 * cube copy the picture's texture on a later frame.
 */
using UnityEngine;

public class ColoringApplication : MonoBehaviour {

	public Color[] colors;
	public int[] sizes;
	
	public Texture2D draw_normal;
	public Texture2D draw_over;
	
	public Texture2D fill_normal;
	public Texture2D fill_over;
	
	public Texture2D brush_normal;
	public Texture2D brush_selected;
	
	public Material solidMaterial;
	public Material borderMaterial;
	
	public CPKPicture picture;
	public Texture2D nextPicture;
	
	string mode = "fill";
	
	/// <summary>
	/// Index into colors that starts at 1, so the value 3 selects colors[2]; a value past
	/// colors.Length makes the brush gray.
	/// </summary>
	int currentColor = 1;
	
	GameObject draw;
	GameObject fill;
	
	public static bool pictureChanged = false;
	
	GameObject cube;
	float nextTime;
	
	float rot = 0;
	
	public GameObject toolEffect;
	public GameObject colorEffect;
	
	void SetColors() {
		// Slots beyond colors.Length keep their existing color, so with 10 colors only Color-1 to
		// Color-10 are tinted.
		for (int i = 1; i<=16; i++) {
			GameObject gameObject = GameObject.Find("Color-"+i);
			if (gameObject != null && colors.Length >= i) {
				gameObject.renderer.material.color = colors[i - 1];
			}
		}
	}
	
	/// <summary>
	/// All four brush icons take the current color, so each icon previews the paint that will be
	/// applied.
	/// </summary>
	void SetBrushColors() {
		for (int i = 1; i<=4; i++) {
			GameObject gameObject = GameObject.Find("Brush-"+i);
			if (gameObject != null) {
				if (colors.Length >= currentColor) {
					gameObject.renderer.material.color = colors[currentColor - 1];
				} else {
					gameObject.renderer.material.color = Color.gray;
				}
			}
		}
		if (colors.Length >= currentColor) {
			picture.brushColor = colors[currentColor - 1];
		} else {
			picture.brushColor = Color.gray;
		}
	}
	
	void SetModeMenuItems() {
		// In the kidzplace version the tool highlight is hidden, although the code below still
		// moves it.
		if (GamePlay.otherversion == OtherVersion.kidzplace) {
			toolEffect.SetActive(false);
		}
		if (mode == "draw") {
			draw.renderer.material.mainTexture = draw_over;
			fill.renderer.material.mainTexture = fill_normal;
			toolEffect.transform.position = draw.transform.position;
		} else {
			draw.renderer.material.mainTexture = draw_normal;
			fill.renderer.material.mainTexture = fill_over;
			 toolEffect.transform.position = fill.transform.position;
		}
	}
	
	// Use this for initialization
	void Start () {
	
		this.draw = GameObject.Find("Draw");
		this.fill = GameObject.Find("Fill");
		this.cube = GameObject.Find("Cube");
	
		// Sets up the colors
		
		SetColors();
		
		SetBrushColors();
		
		picture.brushSize = 22;
		// Brush 3 is highlighted because size 22 is the size selectBrush gives brush 3.
		GameObject.Find("Brush-3").renderer.material.mainTexture = brush_selected;
		
		if (mode == "draw") {
			picture.type = CPKPicture.CPKColouringType.DRAW;
			draw.renderer.material.mainTexture = draw_over;
			fill.renderer.material.mainTexture = fill_normal;
			picture.type = CPKPicture.CPKColouringType.DRAW;
		} else {
			picture.type = CPKPicture.CPKColouringType.FILL;
			draw.renderer.material.mainTexture = draw_normal;
			fill.renderer.material.mainTexture = fill_over;
		}
		
		// Beyond the textures already set, this also moves toolEffect onto the active tool.
		SetModeMenuItems();
	}
	
	void CheckColors() {
	}
	
	// Select Color
	public void selectColor(GameObject g, int color) {
		currentColor = color;
		
		colorEffect.transform.position = g.transform.position;
		
		SetBrushColors();
	}
	
	// Select Brush
	public void selectBrush(GameObject g, int brush) {
		// A brush number outside 1–4 leaves brushSize as it was, but the loop below still
		// unhighlights every icon.
		switch (brush) {
			case 1:
				picture.brushSize = 8;
				break;
			case 2:
				picture.brushSize = 14;
				break;
			case 3:
				picture.brushSize = 22;
				break;
			case 4:
				picture.brushSize = 36;
				break;
		}
		
		// remove other icons
		for (int i = 1; i<=4; i++) {
			// The passed g is overwritten, and each icon is found again by its name.
			g = GameObject.Find("Brush-"+i);
			if (i == brush) {
				g.renderer.material.mainTexture = brush_selected;
			} else {
				g.renderer.material.mainTexture = brush_normal;
			}
		}
	}
	
	public void selectDraw() {
		this.mode = "draw";
		
		picture.type = CPKPicture.CPKColouringType.DRAW;
		
		SetModeMenuItems();
	}
	
	public void selectFill() {
		this.mode = "fill";
		
		picture.type = CPKPicture.CPKColouringType.FILL;
		
		SetModeMenuItems();
	}
	
	void CheckCubeImageTransfer() {
		
		RaycastHit hit;
		
		// Clicking the cube copies the picture's current texture onto it right away, without
		// waiting for pictureChanged.
		if (cube.collider.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit, Mathf.Infinity)) {
			cube.renderer.material.mainTexture = picture.texture;
		}
	}
	
	void CheckMenuSelection() {
		
		RaycastHit hit;
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		
		// Every collider the ray hits is handled, so when objects overlap, the last one in loop
		// order decides the selection.
		for (int i = 1; i<=16; i++) {
			GameObject g = GameObject.Find("Color-"+i);
			if (g != null && g.collider.Raycast(ray, out hit, Mathf.Infinity)) {
				selectColor(g, i);
			}
		}
		for (int i = 1; i<=4; i++) {
			GameObject g = GameObject.Find("Brush-"+i);
			if (g != null && g.collider.Raycast(ray, out hit, Mathf.Infinity)) {
				selectBrush(g, i);
			}
		}
		if (draw.collider.Raycast(ray, out hit, Mathf.Infinity)) {
			selectDraw();
		}
		if (fill.collider.Raycast(ray, out hit, Mathf.Infinity)) {
			selectFill();
		}
	}
	
	// Update is called once per frame
	void Update () {
		// These early returns also stop the cube from rotating while the snap view or exit prompt
		// is up.
		if (SnapView.isSnapView) {
			return;
		}
		if (SoldavanExit.showingExit) {
			return;
		}
		if (nextPicture != null) {
			nextTime += Time.deltaTime;
			// The layers stay hidden until the picture reports loaded, and clicks are ignored
			// until then.
			if (picture.loaded) {
				picture.transform.Find("Fill Layer 1").gameObject.active = true;
				picture.transform.Find("Fill Layer 2").gameObject.active = true;
				picture.transform.Find("Draw Layer").gameObject.active = true;
				picture.transform.Find("Lines").gameObject.active = true;
				
				nextPicture = null;
				nextTime = 0;
				
				// The cube is refreshed on a later frame, in the else branch, as long as no click
				// happens on that frame.
				ColoringApplication.pictureChanged = true;
			}
		} else {
			if (Input.GetMouseButtonDown(0)) {
				CheckCubeImageTransfer();
				CheckMenuSelection();
			} else if (ColoringApplication.pictureChanged) {
				ColoringApplication.pictureChanged = false;
				
				cube.renderer.material.mainTexture = picture.texture;
			}
		}
		// The cube turns 45 degrees per second about all three axes, so after 2 s rot is 90.
		rot += Time.deltaTime * 45;
		cube.transform.rotation = Quaternion.Euler(new Vector3(rot, rot, rot));
	}
}
