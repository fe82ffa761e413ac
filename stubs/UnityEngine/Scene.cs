// Stand-in for the Unity engine's scene: objects, components and their lifecycle (see Host for the frame loop).
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {
	public class Object {
		public string name;

		/// <summary>
		/// Unity copies the whole hierarchy with its field values and accepts any Object. This stub
		/// takes only a GameObject and gives it new, default components of the same types, with no
		/// children and its transform at the origin.
		/// </summary>
		public static Object Instantiate (Object original) {
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject (source.name + "(Clone)");
			foreach (Component component in source.components) {
				copy.AddComponent (component.GetType ());
			}
			return copy;
		}

		public static void DontDestroyOnLoad (Object target) {
			((GameObject)target).kept = true;
		}
	}

	public sealed class GameObject : Object {
		internal List<Component> components = new List<Component> ();
		internal bool activeSelf = true, kept, inScene;
		public Transform transform;

		public GameObject (string name) : this (name, true) {
		}

		internal GameObject (string name, bool inScene) {
			this.name = name;
			this.inScene = inScene;
			transform = new Transform ();
			transform.gameObject = this;
			if (inScene) {
				Host.objects.Add (this);
			}
		}

		public Renderer renderer { get { return GetComponent<Renderer> (); } }
		public Collider collider { get { return GetComponent<Collider> (); } }
		public bool active { get { return activeSelf; } set { activeSelf = value; } }
		public bool activeInHierarchy {
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive (bool value) {
			activeSelf = value;
		}

		public static GameObject Find (string name) {
			return Host.objects.Find (g => g.name == name && g.activeInHierarchy);
		}

		public T GetComponent<T> () where T : Component {
			return (T)components.Find (c => c is T);
		}

		public T AddComponent<T> () where T : Component {
			return (T)AddComponent (typeof (T));
		}

		internal Component AddComponent (Type type) {
			Component component = (Component)Activator.CreateInstance (type);
			component.gameObject = this;
			components.Add (component);
			if (inScene) {
				Host.Awake (component);
			}
			return component;
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T> () where T : Component {
			return gameObject.GetComponent<T> ();
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;
		internal int guiDepth;

		public void Invoke (string methodName, float time) {
			Host.Schedule (this, methodName, null, time);
		}

		public void StartCoroutine (IEnumerator routine) {
			Host.Schedule (this, null, routine, 0);
		}
	}

	public class Transform : Component {
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3 (1, 1, 1);
		public Quaternion rotation;
		Transform parentTransform;
		List<Transform> children = new List<Transform> ();

		public Transform parent {
			get { return parentTransform; }
			set {
				if (parentTransform != null) {
					parentTransform.children.Remove (this);
				}
				parentTransform = value;
				if (value != null) {
					value.children.Add (this);
				}
			}
		}

		public Vector3 position {
			// Unlike Unity, this ignores the parent's rotation and scale: the world position is
			// the parent's world position plus the local position.
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}

		public Transform Find (string name) {
			return children.Find (t => t.gameObject.name == name);
		}
	}

	public class Material : Object {
		public Color color = new Color (1, 1, 1);
		public Texture mainTexture;
	}

	public class Renderer : Component {
		public Material material = new Material ();
	}

	/// <summary>
	/// An axis-aligned box at the object's position, the size of its localScale.
	/// </summary>
	public class Collider : Component {
		public bool Raycast (Ray ray, out RaycastHit hitInfo, float maxDistance) {
			hitInfo = new RaycastHit ();
			Vector3 size = transform.localScale;
			Vector3 min = transform.position - size * 0.5f;
			float near = 0, far = maxDistance;
			for (int i = 0; i < 3; i++) {
				float origin = ray.origin[i], direction = ray.direction[i];
				if (direction == 0) {
					if (origin < min[i] || origin > min[i] + size[i]) {
						return false;
					}
				} else {
					float t1 = (min[i] - origin) / direction, t2 = (min[i] + size[i] - origin) / direction;
					near = Math.Max (near, Math.Min (t1, t2));
					far = Math.Min (far, Math.Max (t1, t2));
				}
			}
			if (near > far) {
				return false;
			}
			hitInfo.distance = near;
			hitInfo.point = ray.origin + ray.direction * near;
			hitInfo.textureCoord = new Vector2 ((hitInfo.point.x - min.x) / size.x, (hitInfo.point.y - min.y) / size.y);
			return true;
		}
	}

	/// <summary>
	/// Orthographic, looking down +z.
	/// </summary>
	public class Camera : Behaviour {
		public float orthographicSize = 5;

		/// <summary>
		/// Unity's Camera.main is the first enabled camera tagged MainCamera. This stub returns the
		/// first enabled camera on an active object, in creation order, whatever its tag.
		/// </summary>
		public static Camera main {
			get {
				foreach (GameObject g in Host.objects) {
					Camera camera = g.GetComponent<Camera> ();
					if (camera != null && camera.enabled && g.activeInHierarchy) {
						return camera;
					}
				}
				return null;
			}
		}

		public static void SetupCurrent (Camera cam) {
			Console.WriteLine ("camera " + cam.gameObject.name);
		}

		float UnitsPerPixel { get { return orthographicSize * 2 / Screen.height; } }

		public Ray ScreenPointToRay (Vector3 position) {
			Vector3 eye = transform.position;
			Vector3 offset = new Vector3 (position.x - Screen.width / 2f, position.y - Screen.height / 2f, 0) * UnitsPerPixel;
			return new Ray (eye + offset, new Vector3 (0, 0, 1));
		}

		public Vector3 WorldToScreenPoint (Vector3 position) {
			Vector3 offset = position - transform.position;
			return new Vector3 (offset.x / UnitsPerPixel + Screen.width / 2f, offset.y / UnitsPerPixel + Screen.height / 2f, offset.z);
		}
	}
}
