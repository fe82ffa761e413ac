/*
 * Holds static build settings: the edition, the store and partner variants, and the version string
 * that GameGUI.Awake compares to detect a new install.
 */
using UnityEngine;

public enum Version
{
	full,
	free,
}

public enum AndroidVersion
{
	samsung,
}

public enum OtherVersion
{
	w7partner,
	obberen,
	kidzplace,
}

public class GamePlay : MonoBehaviour {
	public static Version version = Version.full;
	public static AndroidVersion androidversion = AndroidVersion.samsung;
	public static OtherVersion otherversion = OtherVersion.w7partner;
	public static bool isTesting = false;

	/// <summary>
	/// 更改版本号，用于判断app的更新，有版本更新，则将默认为第一次玩。
	/// </summary>
	public static string versionNumber = "1.0.1";
	public static string systemLanguage = Application.systemLanguage.ToString ();
}
