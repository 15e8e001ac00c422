/*
 * Every frame, slides this object toward negative z at 4 units per second, whatever the game
 * state.
 */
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
		Vector3 position = transform.position;
		position.z -= 4 * Time.deltaTime;
		transform.position = position;
	}

	public virtual void Main()
	{
	}
}
