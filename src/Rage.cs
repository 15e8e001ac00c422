using System;
using UnityEngine;

[Serializable]
public class Rage : MonoBehaviour
{
	/// <summary>
	/// Static game-wide flag; while set, touching pickups or the light does nothing.
	/// </summary>
	[NonSerialized]
	public static bool Rageactive;
}
