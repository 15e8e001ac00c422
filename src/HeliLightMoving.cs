/*
 * While the player is alive, moves this object toward negative z at 5 units per second, or 2.5
 * while the freezer is active. Contact with the player kills them unless rage is active.
 */
using System;
using UnityEngine;

[Serializable]
public class HeliLightMoving : MonoBehaviour
{
	public GameObject player;

	public float lightspeed;

	public HeliLightMoving()
	{
		lightspeed = 5;
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		// Re-chosen every frame, so the speed returns to 5 as soon as the freezer ends.
		if (Freezer.Freezeractive)
		{
			lightspeed = 2.5f;
		}
		else
		{
			lightspeed = 5;
		}
		if (PlayerMain.Alive)
		{
			Vector3 position = transform.position;
			position.z -= lightspeed * Time.deltaTime;
			transform.position = position;
		}
	}

	public virtual void OnTriggerEnter(Collider playercol)
	{
		if (playercol.tag == "Player")
		{
			if (!Rage.Rageactive)
			{
				PlayerMain.Alive = false;
			}
		}
	}

	public virtual void Main()
	{
	}
}
