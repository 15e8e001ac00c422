/*
 * Opens the shop from the main menu: while PlayerMain.Menu is set and the shop is closed, a click
 * whose ray hits a collider named "Shop" plays the button sound, moves the camera to x 0, y 41
 * keeping its z, sets PlayerMain.Shop and activates the shop objects.
 */
using UnityEngine;

[System.Serializable]
public class ShopButton : MonoBehaviour
{
	public GameObject Shop;
	
	public GameObject ShopElements;
	
	public GameObject CameraP;
	
	public GameObject ButtonSound;
	
	public virtual void Update ()
	{
		ButtonSound = GameObject.FindWithTag("ButtonSound");
		
		// Requiring Shop to be false keeps clicks from reopening it while it is open.
		if(PlayerMain.Menu && PlayerMain.Shop == false)
		{
			if(Input.GetMouseButtonDown(0))
			{
				
				RaycastHit hit = new RaycastHit();
				Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
				if(Physics.Raycast(ray, out hit, Mathf.Infinity) && hit.collider.name == "Shop")
				{
						ButtonSound.audio.Play();
						
						Vector3 cameraPosition = CameraP.transform.position;
						cameraPosition.y = 41;
						CameraP.transform.position = cameraPosition;
						
						cameraPosition = CameraP.transform.position;
						cameraPosition.x = 0;
						CameraP.transform.position = cameraPosition;
						
						PlayerMain.Shop = true;
						
						Shop.SetActive(true);
						
						ShopElements.SetActive(true);
				}
			}
		}
	}
	
	public virtual void Main ()
	{
	}
}
