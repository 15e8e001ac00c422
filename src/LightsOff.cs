/*
 * Each frame, keeps ShopLight off while PlayerMain.Shop is set and on otherwise.
 */
using System;
using UnityEngine;

[Serializable]
public class LightsOff : MonoBehaviour
{
	public GameObject ShopLight;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (PlayerMain.Shop)
		{
			ShopLight.SetActive(false);
		}
		if (!PlayerMain.Shop)
		{
			ShopLight.SetActive(true);
		}
	}

	public virtual void Main()
	{
	}
}
