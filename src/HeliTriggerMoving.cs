using System;
using UnityEngine;

[Serializable]
public class HeliTriggerMoving : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		// Moves at a constant 4 units per second regardless of game state.
		float num = transform.position.z - 4 * Time.deltaTime;
		Vector3 position = transform.position;
		object obj = (position.z = num);
		Vector3 vector = (transform.position = position);
	}

	public virtual void Main()
	{
	}
}
