/*
 * Plays the music and sound singletons through their play, mute and stop rules, sends typed
 * camera-path events through the shared event table, and drives a Bézier path with clicks. The
 * tests share static state: the audio singletons, their mute flags, GamePlay.otherversion and the
 * event table. Each test puts the flags back to their defaults before it asserts. A failing
 * assertion therefore can't leave later tests muted or on another edition.
 */
using UnityEngine;
using Xunit;

public class AudioEventAndPathTests {
	[Fact]
	public void MusicPlaysOnceSwitchesAndStops () {
		AudioSource audio = MusicEffect.Instance._audio;
		MusicEffect.isMute = false;
		MusicEffect.Stop ();
		MusicEffect.Play (Music.menumusic);
		Assert.Equal ("menumusic", audio.clip.name);
		Assert.True (audio.isPlaying);
		audio.volume = 0.5f;
		// Playing the music that is already on leaves the clip playing, so the volume set by hand
		// is still 0.5 afterwards.
		MusicEffect.Play (Music.menumusic);
		Assert.Equal (0.5f, audio.volume);
		// Music.gamemusic plays the clip named villagemusic.
		MusicEffect.Play (Music.gamemusic);
		Assert.Equal ("villagemusic", audio.clip.name);
		Assert.True (audio.isPlaying);
		MusicEffect.Stop ();
		Assert.False (audio.isPlaying);
		MusicEffect.isMute = true;
		MusicEffect.Play (Music.menumusic);
		MusicEffect.isMute = false;
		Assert.False (audio.isPlaying);
		// With the singleton's object switched off, Play must still end with a playing source. The
		// assertion reads Instance again rather than the cached source, so it holds whichever
		// object Instance returns after Play.
		MusicEffect.Instance.gameObject.SetActive (false);
		PlayerPrefs.SetInt ("MusicOn", 1);
		GamePlay.otherversion = OtherVersion.obberen;
		MusicEffect.Play (Music.menumusic);
		GamePlay.otherversion = OtherVersion.w7partner;
		Assert.True (MusicEffect.Instance._audio.isPlaying);
	}

	[Fact]
	public void SoundPlaysOneCueAtATime () {
		AudioSource audio = SoundEffect.Instance._audio;
		SoundEffect.isMute = false;
		SoundEffect.Play (Sound.a);
		Assert.Equal ("a", audio.clip.name);
		// Each cue carries its own volume: "a" plays at 1 and "click" at 0.5, and the same source
		// is reused for every cue.
		Assert.Equal (1, audio.volume);
		SoundEffect.Play (Sound.click);
		Assert.Equal ("click", audio.clip.name);
		Assert.Equal (0.5f, audio.volume);
		Assert.True (audio.isPlaying);
		SoundEffect.isMute = true;
		SoundEffect.Play (Sound.b);
		SoundEffect.isMute = false;
		Assert.False (audio.isPlaying);
		SoundEffect.Instance.gameObject.SetActive (false);
		PlayerPrefs.SetInt ("SoundOn", 1);
		GamePlay.otherversion = OtherVersion.obberen;
		SoundEffect.Play (Sound.a);
		GamePlay.otherversion = OtherVersion.w7partner;
		Assert.True (SoundEffect.Instance._audio.isPlaying);
	}

	[Fact]
	public void CameraPathEventsReachTheirListeners () {
		int received = 0;
		Callback<int> handler = value => received = value;
		CameraPathEvent<int>.AddListener ("seek", handler);
		CameraPathEvent<int>.Broadcast ("seek", 7);
		Assert.Equal (7, received);
		CameraPathEvent<int>.RemoveListener ("seek", handler);
		// Removing the only handler drops the key from the table entirely, so the later broadcast
		// reaches no one and received stays 7.
		Assert.False (MessengerInternal.eventTable.ContainsKey ("seek"));
		CameraPathEvent<int>.Broadcast ("seek", 9);
		Assert.Equal (7, received);
		CameraPathEvent<string>.AddListener ("name", text => { });
		// The key holds a string listener, so broadcasting an int under it is a signature mismatch
		// and throws.
		Assert.Throws<BroadcastException> (() => CameraPathEvent<int>.Broadcast ("name", 1));
	}

	[Fact]
	public void ClicksPlayPauseAndRewindThePath () {
		CameraPathBezierAnimator path = null;
		// The level builder runs inside Scene.Load: it makes a three-point path and adds the click
		// control to the same object.
		Host.levels["path"] = () => {
			GameObject g = new GameObject ("Path");
			path = g.AddComponent<CameraPathBezierAnimator> ();
			path.animationTarget = new GameObject ("Target").transform;
			path.controlPoints = new Vector3[] { new Vector3 (0, 0, 0), new Vector3 (5, 10, 0), new Vector3 (10, 0, 0) };
			g.AddComponent<SimplePathControl> ();
		};
		Scene.Load ("path");
		Host.Click (0, 1, 1);
		Assert.True (path.isPlaying);
		Scene.Wait (0.5f);
		// After 15 frames the target should be near the middle of the 0 to 10 span.
		Assert.InRange (path.animationTarget.position.x, 4, 6);
		Assert.InRange (path.animationTarget.position.y, 4, 5);
		Host.Click (0, 1, 1);
		Assert.False (path.isPlaying);
		Vector3 paused = path.animationTarget.position;
		Scene.Wait (0.2f);
		Assert.Equal (paused, path.animationTarget.position);
		// A click with button 1 rewinds the path to its first control point and starts it playing
		// again.
		Host.Click (1, 1, 1);
		Assert.True (path.isPlaying);
		Assert.Equal (new Vector3 (0, 0, 0), path.animationTarget.position);
	}
}
