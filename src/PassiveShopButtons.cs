/*
 * Handles buy, equip and unequip clicks. Each click casts a ray from the main camera through the
 * cursor and checks the hit collider's name. "Buy" swaps Buy for Equip, and "Equip" and "unEquip"
 * then swap with each other.
 */
using System;
using UnityEngine;

[Serializable]
public class PassiveShopButtons : MonoBehaviour
{
	public GameObject Buy;

	public GameObject Equip;

	public GameObject unEquip;

	[NonSerialized]
	public static int itemNum;

	public virtual void Update()
	{
		if (Input.GetMouseButtonDown(0))
		{
			RaycastHit raycastHit = default(RaycastHit);
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			if (Physics.Raycast(ray, out raycastHit, float.PositiveInfinity))
			{
				if (raycastHit.collider.name == "Buy")
				{
					Buy.SetActive(false);
					Equip.SetActive(true);
				}
			}
		}
		// Runs after the Buy check in the same frame. A click on "Buy" shows Equip, but the hit
		// name is still "Buy", so that click does not also advance past Equip.
		if (Equip.active)
		{
			if (Input.GetMouseButtonDown(0))
			{
				RaycastHit raycastHit = default(RaycastHit);
				Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
				if (Physics.Raycast(ray, out raycastHit, float.PositiveInfinity))
				{
					if (raycastHit.collider.name == "Equip")
					{
						Equip.SetActive(false);
						unEquip.SetActive(true);
					}
				}
			}
		}
		// Checked after the Equip block. A click on "Equip" shows unEquip, and since the hit name
		// is "Equip", this block does not flip it straight back.
		if (Input.GetMouseButtonDown(0))
		{
			RaycastHit raycastHit = default(RaycastHit);
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			if (Physics.Raycast(ray, out raycastHit, float.PositiveInfinity))
			{
				if (raycastHit.collider.name == "unEquip")
				{
					unEquip.SetActive(false);
					Equip.SetActive(true);
				}
			}
		}
	}

	public virtual void Main()
	{
	}
}
