/*
 * Sells a one-time ad purchase for 5000 coins: clicking AdPrice with enough coins buys it and
 * saves AdSold. From then on every frame, in later sessions too, the saved flag keeps AdPrice
 * hidden and AdEquip shown.
 */
using UnityEngine;

[System.Serializable]
public class AdShop : MonoBehaviour
{
	public GameObject AdEquip;
	public GameObject AdPrice;


	
	// Use this for initialization
	public virtual void Start ()
	{
		
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
		if(PlayerPrefs.GetInt("AdSold") == 1)
		{
			AdPrice.SetActive(false);
			AdEquip.SetActive(true);
		}
		
		if(Input.GetMouseButtonDown(0))
		{
			RaycastHit hit = new RaycastHit();
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            if(Physics.Raycast(ray, out hit, Mathf.Infinity)) 
				if(hit.transform.gameObject == AdPrice)
					if(PlayerMain.TotalCoin >= 5000)
					{
						// A click on AdPrice with too few coins sets Shop.NEC instead.
						Shop.Sold = true;
						PlayerPrefs.SetInt("AdSold", 1);
						AdEquip.SetActive(true);
						AdPrice.SetActive(false);
						PlayerMain.TotalCoin -= 5000;
					}
					else
						Shop.NEC = true;
			
		}
	}
}
