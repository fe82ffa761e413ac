// Not Unity API: the host's side of the engine stand-in. It holds the level builders, runs frames and
// mouse clicks, and keeps the scene and the last GUI pass for the host to read.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public static class Host {
		public static Dictionary<string, Action> levels = new Dictionary<string, Action> ();
		public static List<GameObject> objects = new List<GameObject> ();
		public static List<KeyValuePair<string, Rect>> buttons = new List<KeyValuePair<string, Rect>> ();
		public static List<KeyValuePair<string, Rect>> textures = new List<KeyValuePair<string, Rect>> ();
		public static bool quit;
		internal static string pendingLevel;
		internal static double now;
		internal static MonoBehaviour guiBehaviour;
		internal static bool guiClick;
		static List<Component> building;
		static List<Timer> timers = new List<Timer> ();

		class Timer {
			public MonoBehaviour owner;
			public string method;
			public IEnumerator routine;
			public double due;
		}

		/// <summary>
		/// Start, Update, due invokes and coroutines, the GUI pass, then a level asked for.
		/// </summary>
		public static void Frame (float deltaTime) {
			now += deltaTime;
			Time.deltaTime = deltaTime;
			Time.time = (float)now;
			foreach (MonoBehaviour behaviour in Live ().Where (b => !b.started)) {
				behaviour.started = true;
				Call (behaviour, "Start");
			}
			foreach (MonoBehaviour behaviour in Live ().Where (b => b.started)) {
				Call (behaviour, "Update");
			}
			foreach (Timer timer in timers.Where (t => t.due <= now + 1e-6).ToList ()) {
				timers.Remove (timer);
				if (timer.routine == null) {
					Call (timer.owner, timer.method);
				} else {
					Step (timer);
				}
			}
			buttons.Clear ();
			textures.Clear ();
			guiClick = Input.buttonUp == 0;
			// Here each behaviour's OnGUI runs once per frame, whereas Unity calls it several
			// times a frame, once for each GUI event.
			foreach (MonoBehaviour behaviour in Live ().OrderBy (b => b.guiDepth)) {
				guiBehaviour = behaviour;
				Call (behaviour, "OnGUI");
			}
			string level = pendingLevel;
			pendingLevel = null;
			if (level != null) {
				Load (level);
			}
		}

		/// <summary>
		/// A frame with the button down, then one with it up, at a point in pixels from the top-left.
		/// </summary>
		public static void Click (int button, float x, float y) {
			Input.mousePosition = new Vector3 (x, Screen.height - y, 0);
			Input.buttonDown = button;
			Frame (1 / 30f);
			Input.buttonDown = -1;
			Input.buttonUp = button;
			Frame (1 / 30f);
			Input.buttonUp = -1;
		}

		static void Load (string level) {
			Console.WriteLine ("level " + level);
			foreach (GameObject g in objects.Where (g => !g.kept).ToList ()) {
				objects.Remove (g);
				g.inScene = false;
			}
			timers.RemoveAll (t => !t.owner.gameObject.inScene);
			building = new List<Component> ();
			levels[level] ();
			List<Component> built = building;
			building = null;
			foreach (Component component in built) {
				Call (component, "Awake");
			}
		}

		internal static void Awake (Component component) {
			if (building != null) {
				building.Add (component);
			} else {
				Call (component, "Awake");
			}
		}

		internal static void Schedule (MonoBehaviour owner, string method, IEnumerator routine, float delay) {
			Timer timer = new Timer { owner = owner, method = method, routine = routine, due = now + delay };
			if (routine == null) {
				timers.Add (timer);
			} else {
				Step (timer);
			}
		}

		static void Step (Timer timer) {
			if (timer.routine.MoveNext ()) {
				WaitForSeconds wait = timer.routine.Current as WaitForSeconds;
				timer.due = now + (wait == null ? 0 : wait.seconds);
				timers.Add (timer);
			}
		}

		static List<MonoBehaviour> Live () {
			return objects.Where (g => g.activeInHierarchy).SelectMany (g => g.components).OfType<MonoBehaviour> ().Where (b => b.enabled).ToList ();
		}

		static void Call (object target, string method) {
			MethodInfo info = target.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (info != null) {
				// Here an exception stops the whole frame and the program, whereas Unity logs a
				// script's exception and goes on with the other scripts.
				info.Invoke (target, BindingFlags.DoNotWrapExceptions, null, null, null);
			}
		}
	}
}
