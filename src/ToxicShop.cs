/*
 * Sells and equips the Toxic skin. Clicking ToxicPrice with at least 1000 coins buys it, saves
 * ToxicSold and selects skin 2, and ToxicEquip then replaces the price. Clicking ToxicEquip
 * selects skin 2 again and plays the button sound found by tag in Start.
 */
using UnityEngine;

[System.Serializable]
public class ToxicShop : MonoBehaviour
{
	public GameObject ToxicEquip;
	public GameObject ToxicPrice;
	public GameObject ButtonSound;

	
	// Use this for initialization
	public virtual void Start ()
	{
		ButtonSound = GameObject.FindWithTag("ButtonSound");
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
		if(PlayerPrefs.GetInt("ToxicSold") == 1)
		{
			ToxicPrice.SetActive(false);
			ToxicEquip.SetActive(true);
		}
		
		if(Input.GetMouseButtonDown(0))
		{
			RaycastHit hit = new RaycastHit();
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            if(Physics.Raycast(ray, out hit, Mathf.Infinity)) 
			{
				if(hit.transform.gameObject == ToxicPrice)
					if(PlayerMain.TotalCoin >= 1000)
					{
						Shop.Sold = true;
						PlayerPrefs.SetInt("Skin", 2);
						PlayerPrefs.SetInt("ToxicSold", 1);
						ToxicPrice.SetActive(false);
						ToxicEquip.SetActive(true);
						PlayerMain.TotalCoin -= 1000;
					}
					else
						Shop.NEC = true;
				
				// A purchase click does not also reach this branch in the same frame, because the
				// hit object is ToxicPrice.
				if(hit.transform.gameObject == ToxicEquip)
				{
					PlayerPrefs.SetInt("Skin", 2);
					ButtonSound.audio.Play();
				}
			}
		}
	}
}
