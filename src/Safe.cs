/*
 * Kills the player once PlayerMain.SafeCol has stayed set for about one second. safeTime counts
 * down from 1 and resets whenever SafeCol is clear.
 */
using System;
using UnityEngine;

[Serializable]
public class Safe : MonoBehaviour
{
	public float safeTime;

	public Safe()
	{
		safeTime = 1;
	}

	public virtual void Update()
	{
		if (PlayerMain.SafeCol)
		{
			if (safeTime > 0)
			{
				safeTime -= Time.deltaTime;
			}
			// Clamping makes the zero check fire: 0.02 left minus a 0.05 frame gives -0.03, which
			// becomes 0.
			if (safeTime < 0)
			{
				safeTime = 0;
			}
			if (safeTime == 0)
			{
				if (PlayerMain.SafeCol)
				{
					PlayerMain.Alive = false;
				}
				safeTime = 1;
			}
		}
		else
		{
			safeTime = 1;
		}
	}

	public virtual void Main()
	{
	}
}
