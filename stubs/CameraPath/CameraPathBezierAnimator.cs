// Stand-in for the camera-path package's CameraPathBezierAnimator: moves its target along the Bezier curve of
// the path's control points while playing. It never starts by itself.
using System;
using UnityEngine;

public class CameraPathBezierAnimator : MonoBehaviour {
	public Transform animationTarget;
	public Vector3[] controlPoints;
	/// <summary>
	/// The seconds the whole path takes.
	/// </summary>
	public float pathTime = 1;
	public bool isPlaying;
	float percent;

	public void Play () {
		isPlaying = true;
	}

	public void Pause () {
		isPlaying = false;
	}

	public void Seek (float value) {
		percent = value;
		Vector3[] points = (Vector3[])controlPoints.Clone ();
		for (int n = points.Length - 1; n > 0; n--) {
			for (int i = 0; i < n; i++) {
				points[i] = points[i] + (points[i + 1] - points[i]) * percent;
			}
		}
		animationTarget.position = points[0];
	}

	void Update () {
		if (isPlaying) {
			Seek (Math.Min (percent + Time.deltaTime / pathTime, 1));
			isPlaying = percent < 1;
		}
	}
}
