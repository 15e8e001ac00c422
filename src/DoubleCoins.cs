/*
 * Runs a purchase for one shop item: each frame, a saved "DoubleSold" flag swaps the price object
 * for the equip object, and clicking the price object spends 5000 coins or sets Shop.NEC when
 * short.
 */
using UnityEngine;

[System.Serializable]
public class DoubleCoins : MonoBehaviour {
	
	public GameObject DoubleEquip;
	public GameObject DoublePrice;

	void Start () {
	}

	void Update()
	{
		if(PlayerPrefs.GetInt("DoubleSold") == 1)
		{
			DoublePrice.SetActive(false);
			DoubleEquip.SetActive(true);
		}

		if (Input.GetMouseButtonDown (0)) {
			RaycastHit hit = new RaycastHit();
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			// Only objects with colliders can be hit, so DoublePrice needs one to be clickable.
			if (Physics.Raycast (ray, out hit, Mathf.Infinity))
			{
				if(hit.transform.gameObject == DoublePrice)
				{
					if(PlayerMain.TotalCoin >= 5000)
					{
						Shop.Sold = true;
						PlayerPrefs.SetInt("DoubleSold", 1);
						DoubleEquip.SetActive(true);
						DoublePrice.SetActive(false);
						PlayerMain.TotalCoin -= 5000;
					}
					else 
					{
						Shop.NEC = true;							
					}
				}
			}
			
		}		
	}
}
