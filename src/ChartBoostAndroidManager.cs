/*
 * Declares no members, so any behaviour comes from Prime31's AbstractManager.
 */
using UnityEngine;
using Prime31;


public class ChartBoostAndroidManager : AbstractManager
{
}
