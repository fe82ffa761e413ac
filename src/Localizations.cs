using UnityEngine;

public class Localizations : MonoBehaviour {
	public Localizations () {
	}
	
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

	}

	/// <summary>
	/// Always returns the same text; systemLanguage is not consulted.
	/// </summary>
	public static string GetSpeechBubble() {
		return "#基本的英语单词和字母#";
	}
}
