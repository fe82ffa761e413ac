/*
 * Plays one short sound effect at a time through a single AudioSource that lives across scene
 * loads. Callers use the static Play with a Sound value. Play fetches the lazily created Instance,
 * stops whatever is playing, and starts the coroutine that matches the value. Each coroutine loads
 * its clip from Resources by path, resets the source with setAudioDefaults, and starts playback
 * only when the shared static isMute is false. isMute comes from the SoundOn preference when the
 * object is created and in Awake. It is public, so other code may change it between calls.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Play's switch picks a clip for each value by matching its name, so reordering values does not
/// change which clip plays. A new value needs its own case and coroutine; without them, Play stops
/// the current clip and then plays nothing.
/// </summary>
public enum Sound
{
	click,
	bamboo,
	circle,
	greendragon,
	reddragon,
	whitedragon,
	badtile,
	endgame,
	character,
	season,
	wind,
	win1,
	win2,
	fail1,
	fail2,
	/// <summary>
	/// These 26 values map one to one onto the letter coroutines A to Z below.
	/// </summary>
	a,
	b,
	c,
	d,
	e,
	f,
	g,
	h,
	i,
	j,
	k,
	l,
	m,
	n,
	o,
	p,
	q,
	r,
	s,
	t,
	u,
	v,
	w,
	x,
	y,
	z,
	coolbeans,
	excellent,
	greatjob,
	super,
	yeah,
	youdidit,
	bummer,
	mmmummm,
	nahah,
	nope,
	thatsnotit,
	buttontouch,
	/// <summary>
	/// The n prefix keeps these valid C# identifiers, since a name cannot start with a digit.
	/// </summary>
	n1,
	n2,
	n3,
	n4,
	n5,
	n6,
	n7,
	n8,
	n9,
}

public class SoundEffect : MonoBehaviour
{
	/// <summary>
	/// A static delay shared by every coroutine and returned from Play. It holds one value for the
	/// whole class, not a length per clip.
	/// </summary>
	private static float timeOfSound;

	/// <summary>
	/// When true, coroutines still load and assign their clip but skip AudioSource.Play. A stored
	/// SoundOn of 1 sets it true. Any other value, including the default 0 when the key is absent,
	/// leaves it false.
	/// </summary>
	public static bool isMute = false;

	/// <summary>
	/// Shared by all sounds; each coroutine overwrites its clip and settings before playing.
	/// </summary>
	public AudioSource _audio;

	/// <summary>
	/// Set only when Instance creates the object. Whenever an object named SoundEffect already
	/// exists in the scene, Instance returns this field without checking it.
	/// </summary>
	private static SoundEffect instance;

	/// <summary>
	/// Returns the single SoundEffect. The first access that finds no object named SoundEffect
	/// creates it from the Resources prefab.
	/// </summary>
	public static SoundEffect Instance
	{
		get
		{
			GameObject gameObject = GameObject.Find("SoundEffect");
			if (gameObject == null)
			{
				// This value is read again by Awake on the new object during Instantiate, so the
				// two reads agree unless the preference changes in between.
				isMute = (PlayerPrefs.GetInt("SoundOn", 0) == 1);

				// The prefab at Resources/SoundEffect must carry both a SoundEffect and an
				// AudioSource component. The GetComponent calls below read them unchecked.
				gameObject = (GameObject)Instantiate(Resources.Load("SoundEffect"));
				// Each Instance access looks the object up by this exact name. Unity gives a clone
				// a "(Clone)" suffix, so without the rename every access would create another
				// object.
				gameObject.name = "SoundEffect";
				gameObject.transform.localPosition = new Vector3(0, 0, 0);

				// This override must follow Instantiate, because Unity runs Awake on the new
				// object during that call, and Awake resets isMute from the preference. In the
				// obberen variant, sound therefore starts unmuted whatever the preference holds.
				if (GamePlay.otherversion == OtherVersion.obberen)
				{
					isMute = false;
				}

				// Caching both components lets later calls skip GetComponent. _audio is written
				// here even if the prefab already assigned it in the Inspector.
				SoundEffect.instance = gameObject.GetComponent<SoundEffect>();
				SoundEffect.instance._audio = gameObject.GetComponent<AudioSource>();
				// Keeps the object, its AudioSource and any running coroutine alive across scene
				// loads, so later scenes find and reuse it instead of creating another.
				DontDestroyOnLoad(SoundEffect.instance.gameObject);
			}

			return SoundEffect.instance;
		}
	}

	/// <summary>
	/// Runs once, inside Instantiate when Instance creates the object. In the obberen variant the
	/// getter then replaces the value read here.
	/// </summary>
	void Awake()
	{
		isMute = (PlayerPrefs.GetInt("SoundOn", 0) == 1);
	}

	void Update()
	{

	}

	/// <summary>
	/// StartCoroutine runs the chosen coroutine up to its first yield before returning, so the clip
	/// is loaded and started within this call. The return value is the shared timeOfSound, not the
	/// length of the clip just chosen.
	/// </summary>
	public static float Play(Sound soundName)
	{
		// Each reference to Instance repeats the GameObject.Find lookup. This check covers the
		// getter returning a null cached field.
		if (Instance != null)
		{
			// All sounds share _audio, so stopping first means a new sound cuts off the one still
			// playing instead of waiting for it.
			if (Instance != null && Instance._audio != null)
				Instance._audio.Stop();

			// There is no default case. A value outside the declared range, such as an int cast to
			// Sound, starts nothing, although the current clip has already been stopped.
			switch (soundName)
			{
				case Sound.click:
					Instance.StartCoroutine(Instance.Click());
					break;
				case Sound.bamboo:
					Instance.StartCoroutine(Instance.Bamboo());
					break;
				case Sound.circle:
					Instance.StartCoroutine(Instance.Circle());
					break;
				case Sound.greendragon:
					Instance.StartCoroutine(Instance.GreenDragon());
					break;
				case Sound.reddragon:
					Instance.StartCoroutine(Instance.RedDragon());
					break;
				case Sound.whitedragon:
					Instance.StartCoroutine(Instance.WhiteDragon());
					break;
				case Sound.badtile:
					Instance.StartCoroutine(Instance.BadTile());
					break;
				case Sound.endgame:
					Instance.StartCoroutine(Instance.EndGame());
					break;
				case Sound.character:
					Instance.StartCoroutine(Instance.Character());
					break;
				case Sound.season:
					Instance.StartCoroutine(Instance.Season());
					break;
				case Sound.wind:
					Instance.StartCoroutine(Instance.Wind());
					break;
				case Sound.win1:
					Instance.StartCoroutine(Instance.Win1());
					break;
				case Sound.win2:
					Instance.StartCoroutine(Instance.Win2());
					break;
				case Sound.fail1:
					Instance.StartCoroutine(Instance.Fail1());
					break;
				case Sound.fail2:
					Instance.StartCoroutine(Instance.Fail2());
					break;
				case Sound.a:
					Instance.StartCoroutine(Instance.A());
					break;
				case Sound.b:
					Instance.StartCoroutine(Instance.B());
					break;
				case Sound.c:
					Instance.StartCoroutine(Instance.C());
					break;
				case Sound.d:
					Instance.StartCoroutine(Instance.D());
					break;
				case Sound.e:
					Instance.StartCoroutine(Instance.E());
					break;
				case Sound.f:
					Instance.StartCoroutine(Instance.F());
					break;
				case Sound.g:
					Instance.StartCoroutine(Instance.G());
					break;
				case Sound.h:
					Instance.StartCoroutine(Instance.H());
					break;
				case Sound.i:
					Instance.StartCoroutine(Instance.I());
					break;
				case Sound.j:
					Instance.StartCoroutine(Instance.J());
					break;
				case Sound.k:
					Instance.StartCoroutine(Instance.K());
					break;
				case Sound.l:
					Instance.StartCoroutine(Instance.L());
					break;
				case Sound.m:
					Instance.StartCoroutine(Instance.M());
					break;
				case Sound.n:
					Instance.StartCoroutine(Instance.N());
					break;
				case Sound.o:
					Instance.StartCoroutine(Instance.O());
					break;
				case Sound.p:
					Instance.StartCoroutine(Instance.P());
					break;
				case Sound.q:
					Instance.StartCoroutine(Instance.Q());
					break;
				case Sound.r:
					Instance.StartCoroutine(Instance.R());
					break;
				case Sound.s:
					Instance.StartCoroutine(Instance.S());
					break;
				case Sound.t:
					Instance.StartCoroutine(Instance.T());
					break;
				case Sound.u:
					Instance.StartCoroutine(Instance.U());
					break;
				case Sound.v:
					Instance.StartCoroutine(Instance.V());
					break;
				case Sound.w:
					Instance.StartCoroutine(Instance.W());
					break;
				case Sound.x:
					Instance.StartCoroutine(Instance.X());
					break;
				case Sound.y:
					Instance.StartCoroutine(Instance.Y());
					break;
				case Sound.z:
					Instance.StartCoroutine(Instance.Z());
					break;
				case Sound.coolbeans:
					Instance.StartCoroutine(Instance.CoolBeans());
					break;
				case Sound.excellent:
					Instance.StartCoroutine(Instance.Excellent());
					break;
				case Sound.greatjob:
					Instance.StartCoroutine(Instance.GreatJob());
					break;
				case Sound.super:
					Instance.StartCoroutine(Instance.Super());
					break;
				case Sound.yeah:
					Instance.StartCoroutine(Instance.Yeah());
					break;
				case Sound.youdidit:
					Instance.StartCoroutine(Instance.YouDidIt());
					break;
				case Sound.bummer:
					Instance.StartCoroutine(Instance.Bummer());
					break;
				case Sound.mmmummm:
					Instance.StartCoroutine(Instance.Mmmummm());
					break;
				case Sound.nahah:
					Instance.StartCoroutine(Instance.Nahah());
					break;
				case Sound.nope:
					Instance.StartCoroutine(Instance.Nope());
					break;
				case Sound.thatsnotit:
					Instance.StartCoroutine(Instance.ThatsNotIt());
					break;
				case Sound.buttontouch:
					Instance.StartCoroutine(Instance.ButtonTouch());
					break;
				case Sound.n1:
					Instance.StartCoroutine(Instance.Number1());
					break;
				case Sound.n2:
					Instance.StartCoroutine(Instance.Number2());
					break;
				case Sound.n3:
					Instance.StartCoroutine(Instance.Number3());
					break;
				case Sound.n4:
					Instance.StartCoroutine(Instance.Number4());
					break;
				case Sound.n5:
					Instance.StartCoroutine(Instance.Number5());
					break;
				case Sound.n6:
					Instance.StartCoroutine(Instance.Number6());
					break;
				case Sound.n7:
					Instance.StartCoroutine(Instance.Number7());
					break;
				case Sound.n8:
					Instance.StartCoroutine(Instance.Number8());
					break;
				case Sound.n9:
					Instance.StartCoroutine(Instance.Number9());
					break;
			}
		}
		// Returned even when Instance is null and nothing was played.
		return timeOfSound;
	}

	/// <summary>
	/// Stops the current clip but leaves isMute and the assigned clip as they are. The next Play
	/// loads its own clip anyway.
	/// </summary>
	public static void Stop()
	{
		if (Instance != null && Instance._audio != null)
			Instance._audio.Stop();
	}

	/// <summary>
	/// Resets the shared source before each clip, because any change a coroutine makes stays on the
	/// source. Without this, the 0.5 volume Click sets would carry over to the next sound.
	/// </summary>
	public void setAudioDefaults()
	{
		_audio.loop = false;
		_audio.volume = 1;
		_audio.bypassEffects = false;
		// With this true, changes to AudioListener.volume do not scale these effects; isMute is
		// what silences them here.
		_audio.ignoreListenerVolume = true;
		// Zero turns off pitch shifting from source or listener motion.
		_audio.dopplerLevel = 0f; //value between 0.0 and 5.0
		_audio.rolloffMode = AudioRolloffMode.Linear;
		_audio.velocityUpdateMode = AudioVelocityUpdateMode.Fixed;
	}

	/// <summary>
	/// Volume is lowered after setAudioDefaults, because the defaults set it back to 1. Swapping
	/// the two calls would play the click at full volume.
	/// </summary>
	private IEnumerator Click()
	{
		// Resources.Load runs on every play and resolves paths under a Resources folder. A missing
		// asset returns null, so the clip becomes null and no sound is heard.
		_audio.clip = (AudioClip)Resources.Load("Audio/click");
		setAudioDefaults();
		_audio.volume = 0.5f;
		if (!isMute)
			_audio.Play();
		// The coroutine ends after this wait with nothing following it, so the wait neither delays
		// nor blocks the next Play.
		yield return new WaitForSeconds(timeOfSound);
	}
	/// <summary>
	/// Same steps as Click but at the default volume of 1. Every coroutine after this one differs
	/// only in its resource path.
	/// </summary>
	private IEnumerator Bamboo()
	{
		_audio.clip = (AudioClip)Resources.Load("Audio/bamboo-tile");
		setAudioDefaults();
		if (!isMute)
			_audio.Play();
		yield return new WaitForSeconds(timeOfSound);
	}
	private IEnumerator Circle()
	{
		_audio.clip = (AudioClip)Resources.Load("Audio/circle-tile");
		setAudioDefaults();
		if (!isMute)
			_audio.Play();
		yield return new WaitForSeconds(timeOfSound);
	}
	private IEnumerator Character()
	{
		_audio.clip = (AudioClip)Resources.Load("Audio/character-tile");
		setAudioDefaults();
		if (!isMute)
			_audio.Play();
		yield return new WaitForSeconds(timeOfSound);
	}
	private IEnumerator Wind()
	{
		_audio.clip = (AudioClip)Resources.Load("Audio/wind-tile");
		setAudioDefaults();
		if (!isMute)
			_audio.Play();
		yield return new WaitForSeconds(timeOfSound);
	}
	private IEnumerator Season()
	{
		_audio.clip = (AudioClip)Resources.Load("Audio/season-tile");
		setAudioDefaults();
		if (!isMute)
			_audio.Play();
		yield return new WaitForSeconds(timeOfSound);
	}
	private IEnumerator GreenDragon()
	{
		_audio.clip = (AudioClip)Resources.Load("Audio/green-dragon");
		setAudioDefaults();
		if (!isMute)
			_audio.Play();
		yield return new WaitForSeconds(timeOfSound);
	}
	private IEnumerator RedDragon()
	{
		_audio.clip = (AudioClip)Resources.Load("Audio/red-dragon");
		setAudioDefaults();
		if (!isMute)
			_audio.Play();
		yield return new WaitForSeconds(timeOfSound);
	}
	private IEnumerator WhiteDragon()
	{
		_audio.clip = (AudioClip)Resources.Load("Audio/white-dragon");
		setAudioDefaults();
		if (!isMute)
			_audio.Play();
		yield return new WaitForSeconds(timeOfSound);
	}
	private IEnumerator BadTile()
	{
		_audio.clip = (AudioClip)Resources.Load("Audio/bad-tile");
		setAudioDefaults();
		if (!isMute)
			_audio.Play();
		yield return new WaitForSeconds(timeOfSound);
	}
	private IEnumerator EndGame()
	{
		_audio.clip = (AudioClip)Resources.Load("Audio/end-game");
		setAudioDefaults();
		if (!isMute)
			_audio.Play();
		yield return new WaitForSeconds(timeOfSound);
	}
	private IEnumerator Win1()
	{
		_audio.clip = (AudioClip)Resources.Load("Audio/win1");
		setAudioDefaults();
		if (!isMute)
			_audio.Play();
		yield return new WaitForSeconds(timeOfSound);
	}
	private IEnumerator Win2()
	{
		_audio.clip = (AudioClip)Resources.Load("Audio/win2");
		setAudioDefaults();
		if (!isMute)
			_audio.Play();
		yield return new WaitForSeconds(timeOfSound);
	}
	private IEnumerator Fail1()
	{
		_audio.clip = (AudioClip)Resources.Load("Audio/fail1");
		setAudioDefaults();
		if (!isMute)
			_audio.Play();
		yield return new WaitForSeconds(timeOfSound);
	}
	private IEnumerator Fail2()
	{
		_audio.clip = (AudioClip)Resources.Load("Audio/fail2");
		setAudioDefaults();
		if (!isMute)
			_audio.Play();
		yield return new WaitForSeconds(timeOfSound);
	}
	/// <summary>
	/// Letter clips load from Audio/ plus the lowercase letter; for example, Sound.a runs A and
	/// loads Audio/a.
	/// </summary>
	private IEnumerator A()
	{
		_audio.clip = (AudioClip)Resources.Load("Audio/a");
		setAudioDefaults();
		if (!isMute)
			_audio.Play();
		yield return new WaitForSeconds(timeOfSound);
	}
	private IEnumerator B()
	{
		_audio.clip = (AudioClip)Resources.Load("Audio/b");
		setAudioDefaults();
		if (!isMute)
			_audio.Play();
		yield return new WaitForSeconds(timeOfSound);
	}
	private IEnumerator C()
	{
		_audio.clip = (AudioClip)Resources.Load("Audio/c");
		setAudioDefaults();
		if (!isMute)
			_audio.Play();
		yield return new WaitForSeconds(timeOfSound);
	}
	private IEnumerator D()
	{
		_audio.clip = (AudioClip)Resources.Load("Audio/d");
		setAudioDefaults();
		if (!isMute)
			_audio.Play();
		yield return new WaitForSeconds(timeOfSound);
	}
	private IEnumerator E()
	{
		_audio.clip = (AudioClip)Resources.Load("Audio/e");
		setAudioDefaults();
		if (!isMute)
			_audio.Play();
		yield return new WaitForSeconds(timeOfSound);
	}
	private IEnumerator F()
	{
		_audio.clip = (AudioClip)Resources.Load("Audio/f");
		setAudioDefaults();
		if (!isMute)
			_audio.Play();
		yield return new WaitForSeconds(timeOfSound);
	}
	private IEnumerator G()
	{
		_audio.clip = (AudioClip)Resources.Load("Audio/g");
		setAudioDefaults();
		if (!isMute)
			_audio.Play();
		yield return new WaitForSeconds(timeOfSound);
	}
	private IEnumerator H()
	{
		_audio.clip = (AudioClip)Resources.Load("Audio/h");
		setAudioDefaults();
		if (!isMute)
			_audio.Play();
		yield return new WaitForSeconds(timeOfSound);
	}
	private IEnumerator I()
	{
		_audio.clip = (AudioClip)Resources.Load("Audio/i");
		setAudioDefaults();
		if (!isMute)
			_audio.Play();
		yield return new WaitForSeconds(timeOfSound);
	}
	private IEnumerator J()
	{
		_audio.clip = (AudioClip)Resources.Load("Audio/j");
		setAudioDefaults();
		if (!isMute)
			_audio.Play();
		yield return new WaitForSeconds(timeOfSound);
	}
	private IEnumerator K()
	{
		_audio.clip = (AudioClip)Resources.Load("Audio/k");
		setAudioDefaults();
		if (!isMute)
			_audio.Play();
		yield return new WaitForSeconds(timeOfSound);
	}
	private IEnumerator L()
	{
		_audio.clip = (AudioClip)Resources.Load("Audio/l");
		setAudioDefaults();
		if (!isMute)
			_audio.Play();
		yield return new WaitForSeconds(timeOfSound);
	}
	private IEnumerator M()
	{
		_audio.clip = (AudioClip)Resources.Load("Audio/m");
		setAudioDefaults();
		if (!isMute)
			_audio.Play();
		yield return new WaitForSeconds(timeOfSound);
	}
	private IEnumerator N()
	{
		_audio.clip = (AudioClip)Resources.Load("Audio/n");
		setAudioDefaults();
		if (!isMute)
			_audio.Play();
		yield return new WaitForSeconds(timeOfSound);
	}
	private IEnumerator O()
	{
		_audio.clip = (AudioClip)Resources.Load("Audio/o");
		setAudioDefaults();
		if (!isMute)
			_audio.Play();
		yield return new WaitForSeconds(timeOfSound);
	}
	private IEnumerator P()
	{
		_audio.clip = (AudioClip)Resources.Load("Audio/p");
		setAudioDefaults();
		if (!isMute)
			_audio.Play();
		yield return new WaitForSeconds(timeOfSound);
	}
	private IEnumerator Q()
	{
		_audio.clip = (AudioClip)Resources.Load("Audio/q");
		setAudioDefaults();
		if (!isMute)
			_audio.Play();
		yield return new WaitForSeconds(timeOfSound);
	}
	private IEnumerator R()
	{
		_audio.clip = (AudioClip)Resources.Load("Audio/r");
		setAudioDefaults();
		if (!isMute)
			_audio.Play();
		yield return new WaitForSeconds(timeOfSound);
	}
	private IEnumerator S()
	{
		_audio.clip = (AudioClip)Resources.Load("Audio/s");
		setAudioDefaults();
		if (!isMute)
			_audio.Play();
		yield return new WaitForSeconds(timeOfSound);
	}
	private IEnumerator T()
	{
		_audio.clip = (AudioClip)Resources.Load("Audio/t");
		setAudioDefaults();
		if (!isMute)
			_audio.Play();
		yield return new WaitForSeconds(timeOfSound);
	}
	private IEnumerator U()
	{
		_audio.clip = (AudioClip)Resources.Load("Audio/u");
		setAudioDefaults();
		if (!isMute)
			_audio.Play();
		yield return new WaitForSeconds(timeOfSound);
	}
	private IEnumerator V()
	{
		_audio.clip = (AudioClip)Resources.Load("Audio/v");
		setAudioDefaults();
		if (!isMute)
			_audio.Play();
		yield return new WaitForSeconds(timeOfSound);
	}
	private IEnumerator W()
	{
		_audio.clip = (AudioClip)Resources.Load("Audio/w");
		setAudioDefaults();
		if (!isMute)
			_audio.Play();
		yield return new WaitForSeconds(timeOfSound);
	}
	private IEnumerator X()
	{
		_audio.clip = (AudioClip)Resources.Load("Audio/x");
		setAudioDefaults();
		if (!isMute)
			_audio.Play();
		yield return new WaitForSeconds(timeOfSound);
	}
	private IEnumerator Y()
	{
		_audio.clip = (AudioClip)Resources.Load("Audio/y");
		setAudioDefaults();
		if (!isMute)
			_audio.Play();
		yield return new WaitForSeconds(timeOfSound);
	}

	/// <summary>
	/// As with every path here, renaming this asset or moving it out of a Resources folder makes
	/// the load return null and the letter silent.
	/// </summary>
	private IEnumerator Z()
	{
		_audio.clip = (AudioClip)Resources.Load("Audio/z");
		setAudioDefaults();
		if (!isMute)
			_audio.Play();
		yield return new WaitForSeconds(timeOfSound);
	}
	/// <summary>
	/// Spoken-word clips use the enum value's name as the file name; for example, Sound.coolbeans
	/// runs CoolBeans and loads Audio/coolbeans.
	/// </summary>
	private IEnumerator CoolBeans()
	{
		_audio.clip = (AudioClip)Resources.Load("Audio/coolbeans");
		setAudioDefaults();
		if (!isMute)
			_audio.Play();
		yield return new WaitForSeconds(timeOfSound);
	}
	private IEnumerator Excellent()
	{
		_audio.clip = (AudioClip)Resources.Load("Audio/excellent");
		setAudioDefaults();
		if (!isMute)
			_audio.Play();
		yield return new WaitForSeconds(timeOfSound);
	}
	private IEnumerator GreatJob()
	{
		_audio.clip = (AudioClip)Resources.Load("Audio/greatjob");
		setAudioDefaults();
		if (!isMute)
			_audio.Play();
		yield return new WaitForSeconds(timeOfSound);
	}
	private IEnumerator Super()
	{
		_audio.clip = (AudioClip)Resources.Load("Audio/super");
		setAudioDefaults();
		if (!isMute)
			_audio.Play();
		yield return new WaitForSeconds(timeOfSound);
	}
	private IEnumerator Yeah()
	{
		_audio.clip = (AudioClip)Resources.Load("Audio/yeah");
		setAudioDefaults();
		if (!isMute)
			_audio.Play();
		yield return new WaitForSeconds(timeOfSound);
	}
	private IEnumerator YouDidIt()
	{
		_audio.clip = (AudioClip)Resources.Load("Audio/youdidit");
		setAudioDefaults();
		if (!isMute)
			_audio.Play();
		yield return new WaitForSeconds(timeOfSound);
	}
	private IEnumerator Bummer()
	{
		_audio.clip = (AudioClip)Resources.Load("Audio/bummer");
		setAudioDefaults();
		if (!isMute)
			_audio.Play();
		yield return new WaitForSeconds(timeOfSound);
	}
	private IEnumerator Mmmummm()
	{
		_audio.clip = (AudioClip)Resources.Load("Audio/mmmummm");
		setAudioDefaults();
		if (!isMute)
			_audio.Play();
		yield return new WaitForSeconds(timeOfSound);
	}
	private IEnumerator Nahah()
	{
		_audio.clip = (AudioClip)Resources.Load("Audio/nahah");
		setAudioDefaults();
		if (!isMute)
			_audio.Play();
		yield return new WaitForSeconds(timeOfSound);
	}
	private IEnumerator Nope()
	{
		_audio.clip = (AudioClip)Resources.Load("Audio/nope");
		setAudioDefaults();
		if (!isMute)
			_audio.Play();
		yield return new WaitForSeconds(timeOfSound);
	}
	private IEnumerator ThatsNotIt()
	{
		_audio.clip = (AudioClip)Resources.Load("Audio/thatsnotit");
		setAudioDefaults();
		if (!isMute)
			_audio.Play();
		yield return new WaitForSeconds(timeOfSound);
	}
	private IEnumerator ButtonTouch()
	{
		_audio.clip = (AudioClip)Resources.Load("Audio/buttontouch");
		setAudioDefaults();
		if (!isMute)
			_audio.Play();
		yield return new WaitForSeconds(timeOfSound);
	}
	/// <summary>
	/// Digit clips are named by the digit alone; for example, Sound.n1 goes through Number1 and
	/// loads Audio/1.
	/// </summary>
	private IEnumerator Number1()
	{
		_audio.clip = (AudioClip)Resources.Load("Audio/1");
		setAudioDefaults();
		if (!isMute)
			_audio.Play();
		yield return new WaitForSeconds(timeOfSound);
	}
	private IEnumerator Number2()
	{
		_audio.clip = (AudioClip)Resources.Load("Audio/2");
		setAudioDefaults();
		if (!isMute)
			_audio.Play();
		yield return new WaitForSeconds(timeOfSound);
	}
	private IEnumerator Number3()
	{
		_audio.clip = (AudioClip)Resources.Load("Audio/3");
		setAudioDefaults();
		if (!isMute)
			_audio.Play();
		yield return new WaitForSeconds(timeOfSound);
	}
	private IEnumerator Number4()
	{
		_audio.clip = (AudioClip)Resources.Load("Audio/4");
		setAudioDefaults();
		if (!isMute)
			_audio.Play();
		yield return new WaitForSeconds(timeOfSound);
	}
	private IEnumerator Number5()
	{
		_audio.clip = (AudioClip)Resources.Load("Audio/5");
		setAudioDefaults();
		if (!isMute)
			_audio.Play();
		yield return new WaitForSeconds(timeOfSound);
	}
	private IEnumerator Number6()
	{
		_audio.clip = (AudioClip)Resources.Load("Audio/6");
		setAudioDefaults();
		if (!isMute)
			_audio.Play();
		yield return new WaitForSeconds(timeOfSound);
	}
	private IEnumerator Number7()
	{
		_audio.clip = (AudioClip)Resources.Load("Audio/7");
		setAudioDefaults();
		if (!isMute)
			_audio.Play();
		yield return new WaitForSeconds(timeOfSound);
	}
	private IEnumerator Number8()
	{
		_audio.clip = (AudioClip)Resources.Load("Audio/8");
		setAudioDefaults();
		if (!isMute)
			_audio.Play();
		yield return new WaitForSeconds(timeOfSound);
	}
	/// <summary>
	/// The last case of the switch. Every coroutine keeps the same order: assign the clip, reset
	/// the defaults, apply any per-sound tweak, play unless muted, then wait. A new sound needs a
	/// coroutine like this plus its case in Play.
	/// </summary>
	private IEnumerator Number9()
	{
		_audio.clip = (AudioClip)Resources.Load("Audio/9");
		setAudioDefaults();
		if (!isMute)
			_audio.Play();
		yield return new WaitForSeconds(timeOfSound);
	}
}
