using System;
using UnityEngine;

/// <summary>
/// Turns the enemy around its up axis at the speed Range sets for the distance run.
/// </summary>
[Serializable]
public class EnemyMoving : MonoBehaviour
{
	[NonSerialized]
	public static float rotateSpeed;

	public virtual void Update()
	{
		transform.Rotate(Vector3.up * rotateSpeed * Time.deltaTime);
	}
}
