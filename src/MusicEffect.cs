/*
 * Plays looping background music through one persistent AudioSource. Instance creates the source
 * from the "MusicEffect" resource on first use and keeps it across scene loads. Play decides
 * whether to restart and hands off to a coroutine that sets up the clip. isMute is shared with
 * callers such as GameGUI, which set it from PlayerPrefs.
 */
using UnityEngine;
using System.Collections;

public enum Music
{
	gamemusic,
	menumusic,
}

public class MusicEffect : MonoBehaviour
{
	static MusicEffect instance;
	public static MusicEffect Instance
	{
		get 
		{
			// The object is looked up by name on every access; a new one is made only if none
			// exists, and otherwise the cached instance is returned.
			GameObject gameobject = GameObject.Find ("MusicEffect");
			if (null == gameobject)
			{
				isMute = PlayerPrefs.GetInt ("MusicOn", 0) == 1;

				gameobject = (GameObject)Instantiate (Resources.Load ("MusicEffect"));
				gameobject.name = "MusicEffect";
				gameobject.transform.localPosition = new Vector3 (0, 0, 0);

				if(GamePlay.otherversion == OtherVersion.obberen) {
					isMute = false;
				}
				
				instance = gameobject.GetComponent<MusicEffect> ();
				instance._audio = gameobject.GetComponent<AudioSource> ();
				
				DontDestroyOnLoad (instance.gameObject);
			}
			return instance;
		}
	}

	void Awake () {
		isMute = PlayerPrefs.GetInt ("MusicOn", 0) == 1;
	}
		
	public AudioSource _audio;
	public Music _lastMusic;
	
	// Update is called once per frame
	void Update ()
	{
		
	}
	
	static float timeOfSound;
	public static bool isMute = false;
	
	public static float Play (Music musicName)
	{
		if (null != Instance)
		{
			// Nothing restarts when the same track is already playing unmuted. While muted, every
			// call passes this check, but the coroutine never starts playback.
			if (isMute || !Instance._audio.isPlaying || Instance._lastMusic != musicName)
			{
				Instance._lastMusic = musicName;
				
				if (!isMute)
				{
					Instance._audio.Stop ();
				}
				
				switch (musicName)
				{
				case Music.menumusic:
					{
						Instance.StartCoroutine (Instance.MenuMusic ());
					}
					break;
				case Music.gamemusic:
					{
						Instance.StartCoroutine (Instance.GameMusic ());
					}
					break;
				}
			}
		}
		return timeOfSound;
	}
	
	public static void Stop ()
	{
		if (null != Instance && null != Instance._audio && Instance._audio.isPlaying)
		{
			Instance._audio.Stop ();
		}
	}
	
	IEnumerator MenuMusic ()
	{
		// The setup runs only on an idle source; volume 0.1 with ignoreListenerVolume keeps the
		// music quiet and independent of the listener volume.
		if (!Instance._audio.isPlaying)
		{
			_audio.clip = (AudioClip)Resources.Load ("Audio/menumusic");
			_audio.loop = true;
			_audio.volume = 0.1f;
			_audio.bypassEffects = false;
			_audio.ignoreListenerVolume = true;
			_audio.dopplerLevel = 0f;
			_audio.rolloffMode = AudioRolloffMode.Linear;
			_audio.velocityUpdateMode = AudioVelocityUpdateMode.Fixed;
			if (!isMute) _audio.Play ();
			yield return new WaitForSeconds (timeOfSound);
		}
	}
	
	IEnumerator GameMusic ()
	{
		if (!Instance._audio.isPlaying)
		{
			_audio.clip = (AudioClip)Resources.Load ("Audio/villagemusic");
			_audio.loop = true;
			_audio.volume = 0.1f;
			_audio.bypassEffects = false;
			_audio.ignoreListenerVolume = true;
			_audio.dopplerLevel = 0f;
			_audio.rolloffMode = AudioRolloffMode.Linear;
			_audio.velocityUpdateMode = AudioVelocityUpdateMode.Fixed;
			if (!isMute) _audio.Play ();
			yield return new WaitForSeconds (timeOfSound);
		}
	}
}
