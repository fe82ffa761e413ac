using UnityEngine;

/// <summary>
/// Needs a CameraPathBezierAnimator on the same GameObject.
/// </summary>
public class SimplePathControl : MonoBehaviour {

	CameraPathBezierAnimator animator;

	// Use this for initialization
	void Start () {
		animator = GetComponent<CameraPathBezierAnimator> ();
	}
	
	// Update is called once per frame
	void Update () {
		// Pause/play
		if (Input.GetMouseButtonUp (0)) {
			if (animator.isPlaying) {
				animator.Pause ();
			} else {
				animator.Play ();
			}
		}
		// Rewind
		if (Input.GetMouseButtonUp (1)) {
			animator.Seek (0);
			if (!animator.isPlaying) {
				animator.Play ();
			}
		}
	}
}
