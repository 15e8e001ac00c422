/*
 * Runs a five-step stealth upgrade in the shop. StealthPrices holds one price object per level,
 * and the saved StealthLevel picks which one is shown. Clicking the shown price with enough coins
 * hides it, shows the next one, increments the static StealthLevel and saves it. Each step costs
 * 100 more than the last, from 100 up to 500.
 */
using UnityEngine;

[System.Serializable]
public class StealthShop : MonoBehaviour
{
	public GameObject[] StealthPrices;
	public GameObject Upgrade;
	[System.NonSerialized]
	static public int StealthLevel;

	
	// Use this for initialization
	public virtual void Start ()
	{
		
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
		if(PlayerMain.Shop)
		{
			// Only the current level's price is activated here; the purchase branches hide the
			// earlier ones. After the fifth purchase the saved level is 5, so StealthPrices needs
			// entries at indices 0 through 5.
			StealthPrices[PlayerPrefs.GetInt("StealthLevel")].SetActive(true);
			if(PlayerPrefs.GetInt("StealthLevel") == 5)
				Upgrade.SetActive(false);
		}
		
		if(PlayerMain.Shop && Input.GetMouseButtonDown(0))
		{
			RaycastHit hit = new RaycastHit();
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            if(Physics.Raycast(ray, out hit, Mathf.Infinity)) 
			{
				// Each check compares against the same hit object, so one click buys at most one
				// level.
				if(hit.transform.gameObject == StealthPrices[0])
					if(PlayerMain.TotalCoin >= 100)
					{
						Shop.Sold = true;
						StealthPrices[0].SetActive(false);
						StealthPrices[1].SetActive(true);
						StealthLevel ++;
						PlayerPrefs.SetInt("StealthLevel", StealthLevel);
						PlayerMain.TotalCoin -= 100;
					}
					else
						Shop.NEC = true;
				
				if(hit.transform.gameObject == StealthPrices[1])
					if(PlayerMain.TotalCoin >= 200)
					{
						Shop.Sold = true;
						StealthPrices[1].SetActive(false);
						StealthPrices[2].SetActive(true);
						StealthLevel ++;
						PlayerPrefs.SetInt("StealthLevel", StealthLevel);
						PlayerMain.TotalCoin -= 200;
					}
					else
						Shop.NEC = true;
				
				// For example, with StealthLevel at 2 and 350 coins, clicking StealthPrices[2]
				// leaves 50 coins, shows StealthPrices[3] and saves 3.
				if(hit.transform.gameObject == StealthPrices[2])
					if(PlayerMain.TotalCoin >= 300)
					{
						Shop.Sold = true;
						StealthPrices[2].SetActive(false);
						StealthPrices[3].SetActive(true);
						StealthLevel ++;
						PlayerPrefs.SetInt("StealthLevel", StealthLevel);
						PlayerMain.TotalCoin -= 300;
					}
					else
						Shop.NEC = true;
				
				if(hit.transform.gameObject == StealthPrices[3])
					if(PlayerMain.TotalCoin >= 400)
					{
						Shop.Sold = true;
						StealthPrices[3].SetActive(false);
						StealthPrices[4].SetActive(true);
						StealthLevel ++;
						PlayerPrefs.SetInt("StealthLevel", StealthLevel);
						PlayerMain.TotalCoin -= 400;
					}
					else
						Shop.NEC = true;
				
				if(hit.transform.gameObject == StealthPrices[4])
					if(PlayerMain.TotalCoin >= 500)
					{
						Shop.Sold = true;
						StealthPrices[4].SetActive(false);
						StealthPrices[5].SetActive(true);
						StealthLevel ++;
						PlayerPrefs.SetInt("StealthLevel", StealthLevel);
						PlayerMain.TotalCoin -= 500;
					}
					else
						Shop.NEC = true;
			}
		}
	}
}
