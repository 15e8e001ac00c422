using System;
using UnityEngine;

[Serializable]
public class Emp : MonoBehaviour
{
	/// <summary>
	/// Seconds the EMP lasts; Duration shrinks its bar by it.
	/// </summary>
	[NonSerialized]
	public static float empTime = 5;
}
