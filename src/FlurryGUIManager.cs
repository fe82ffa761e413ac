/*
 * Declares no members, so any behaviour comes from Prime31's MonoBehaviourGUI.
 */
using UnityEngine;
using Prime31;


public class FlurryGUIManager : MonoBehaviourGUI
{
}
