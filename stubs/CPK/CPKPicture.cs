// Stand-in for the colouring package's CPKPicture: fills or draws on a copy of the line art where the left
// button goes down on the picture. Dark pixels are the lines and are never painted over.
using System;
using System.Collections.Generic;
using UnityEngine;

public class CPKPicture : MonoBehaviour {
	public enum CPKColouringType { DRAW, FILL }

	public CPKColouringType type;
	public Color brushColor;
	/// <summary>
	/// Pixels across.
	/// </summary>
	public int brushSize;
	public bool loaded;
	public Texture2D texture;

	public void LoadPicture (Texture2D lineArt) {
		texture = new Texture2D (lineArt.width, lineArt.height);
		texture.name = lineArt.name;
		for (int y = 0; y < texture.height; y++) {
			for (int x = 0; x < texture.width; x++) {
				texture.SetPixel (x, y, lineArt.GetPixel (x, y));
			}
		}
		texture.Apply ();
		gameObject.renderer.material.mainTexture = texture;
		loaded = true;
	}

	void Update () {
		RaycastHit hit;
		if (loaded && Input.GetMouseButtonDown (0) && gameObject.collider.Raycast (Camera.main.ScreenPointToRay (Input.mousePosition), out hit, Mathf.Infinity)) {
			int x = Math.Min ((int)(hit.textureCoord.x * texture.width), texture.width - 1);
			int y = Math.Min ((int)(hit.textureCoord.y * texture.height), texture.height - 1);
			if (type == CPKColouringType.FILL) {
				Fill (x, y);
			} else {
				Draw (x, y);
			}
			texture.Apply ();
		}
	}

	static bool IsLine (Color color) {
		return color.r + color.g + color.b < 1.5f;
	}

	void Fill (int x0, int y0) {
		Color touched = texture.GetPixel (x0, y0);
		if (IsLine (touched) || touched.Equals (brushColor)) {
			return;
		}
		Stack<int> open = new Stack<int> ();
		open.Push (y0 * texture.width + x0);
		while (open.Count > 0) {
			int i = open.Pop (), x = i % texture.width, y = i / texture.width;
			if (texture.GetPixel (x, y).Equals (touched)) {
				texture.SetPixel (x, y, brushColor);
				if (x > 0) open.Push (i - 1);
				if (x < texture.width - 1) open.Push (i + 1);
				if (y > 0) open.Push (i - texture.width);
				if (y < texture.height - 1) open.Push (i + texture.width);
			}
		}
	}

	void Draw (int x0, int y0) {
		int r = brushSize / 2;
		for (int y = Math.Max (0, y0 - r); y <= Math.Min (texture.height - 1, y0 + r); y++) {
			for (int x = Math.Max (0, x0 - r); x <= Math.Min (texture.width - 1, x0 + r); x++) {
				if ((x - x0) * (x - x0) + (y - y0) * (y - y0) <= r * r && !IsLine (texture.GetPixel (x, y))) {
					texture.SetPixel (x, y, brushColor);
				}
			}
		}
	}
}
