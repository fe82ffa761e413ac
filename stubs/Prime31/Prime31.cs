// Stand-in for the Prime31 plug-ins' base classes: bare MonoBehaviours behind the empty ChartBoost and Flurry hooks.
using UnityEngine;

namespace Prime31 {
	public class AbstractManager : MonoBehaviour {
	}

	public class MonoBehaviourGUI : MonoBehaviour {
	}
}
