// Stand-in for the Unity engine's assets and audio: Resources/ beside the program, textures, clips and a source that prints what it plays.
using System;
using System.IO;
using System.Linq;
using StbImageSharp;

namespace UnityEngine {
	public static class Resources {
		/// <summary>
		/// A .prefab lists one component type a line; a .png is decoded; a .wav gives its length.
		/// </summary>
		public static Object Load (string path) {
			string file = Path.Combine (AppContext.BaseDirectory, "Resources", path);
			Object asset = null;
			if (File.Exists (file + ".prefab")) {
				GameObject prefab = new GameObject (null, false);
				foreach (string line in File.ReadAllLines (file + ".prefab")) {
					prefab.AddComponent (AppDomain.CurrentDomain.GetAssemblies ().Select (a => a.GetType (line)).First (t => t != null));
				}
				asset = prefab;
			} else if (File.Exists (file + ".png")) {
				ImageResult image = ImageResult.FromMemory (File.ReadAllBytes (file + ".png"), ColorComponents.RedGreenBlueAlpha);
				Texture2D texture = new Texture2D (image.Width, image.Height);
				byte[] d = image.Data;
				for (int i = 0; i < image.Width * image.Height; i++) {
					texture.SetPixel (i % image.Width, image.Height - 1 - i / image.Width, new Color (d[i * 4] / 255f, d[i * 4 + 1] / 255f, d[i * 4 + 2] / 255f, d[i * 4 + 3] / 255f));
				}
				asset = texture;
			} else if (File.Exists (file + ".wav")) {
				byte[] wav = File.ReadAllBytes (file + ".wav");
				AudioClip clip = new AudioClip ();
				clip.length = (float)BitConverter.ToInt32 (wav, 40) / BitConverter.ToInt32 (wav, 28);
				asset = clip;
			}
			if (asset != null) {
				asset.name = Path.GetFileName (path);
			}
			return asset;
		}
	}

	public class Texture : Object {
		public int width, height;
	}

	public class Texture2D : Texture {
		Color[] pixels;

		public Texture2D (int width, int height) {
			this.width = width;
			this.height = height;
			pixels = new Color[width * height];
		}

		/// <summary>
		/// Unity clamps or wraps coordinates outside the texture by its wrap mode, whereas here
		/// they index the pixel array directly.
		/// </summary>
		public Color GetPixel (int x, int y) {
			return pixels[y * width + x];
		}

		public void SetPixel (int x, int y, Color color) {
			pixels[y * width + x] = color;
		}

		/// <summary>
		/// Empty here, whereas in Unity, Apply uploads the set pixels to the graphics card.
		/// </summary>
		public void Apply () {
		}
	}

	public class AudioClip : Object {
		public float length;
	}

	public enum AudioRolloffMode { Linear }
	public enum AudioVelocityUpdateMode { Fixed }

	/// <summary>
	/// The speaker is not rebuilt: Play prints the clip's name.
	/// </summary>
	public class AudioSource : Behaviour {
		public AudioClip clip;
		public bool loop, bypassEffects, ignoreListenerVolume;
		public float volume = 1, dopplerLevel = 1;
		public AudioRolloffMode rolloffMode;
		public AudioVelocityUpdateMode velocityUpdateMode;
		bool playing;
		double startTime;

		public bool isPlaying { get { return playing && (loop || Host.now < startTime + clip.length); } }

		public void Play () {
			playing = clip != null;
			startTime = Host.now;
			if (playing) {
				Console.WriteLine ("audio " + clip.name);
			}
		}

		public void Stop () {
			playing = false;
		}
	}
}
