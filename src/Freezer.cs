using System;
using UnityEngine;

[Serializable]
public class Freezer : MonoBehaviour
{
	/// <summary>
	/// Static: one flag for the whole game, not per component.
	/// </summary>
	[NonSerialized]
	public static bool Freezeractive;
}
