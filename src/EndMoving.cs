/*
 * After the player dies and while the menu is closed, moves this object toward endPoint at 25
 * units per second. It stops on arrival.
 */
using System;
using UnityEngine;

[Serializable]
public class EndMoving : MonoBehaviour
{
	public GameObject endPoint;

	public virtual void Update()
	{
		if (!PlayerMain.Alive)
		{
			if (!PlayerMain.Menu)
			{
				transform.position = Vector3.MoveTowards(transform.position, endPoint.transform.position, 25f * Time.deltaTime);
			}
		}
	}

	public virtual void Main()
	{
	}
}
