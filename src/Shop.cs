/*
 * Drives the open shop screen each frame: Escape or a click on the "Exit" collider returns to the
 * menu, and the static Sold and NEC flags play the sale sound and show a timed notice. Slot
 * markers other than the selected ones are hidden, vertical touch drags scroll the content, and
 * clicks on the four item colliders buy or equip active items. ShopButton turns this object on,
 * and both exit paths turn it off.
 */
using UnityEngine;

[System.Serializable]
public class Shop : MonoBehaviour
{
	public GameObject CameraP;
	
	public GameObject[] activeSlot;
	public GameObject[] passiveSlot;
	
	[System.NonSerialized] public static int itemNum = 0;
	
	/// <summary>
	/// Static so other scripts can raise it; while it is true, Update keeps NECWindow open, and
	/// Update clears it when the countdown ends.
	/// </summary>
	[System.NonSerialized] public static bool NEC = false;
	
	public bool stealthBought = false;
    public bool rageBought = false;
	
	public GameObject UsingSlot;
    public bool empBought = false;
    public bool freezerBought = false;
	
	public GameObject UsingSlotActive;
	
	public GameObject ShopElements;
    public GameObject NECWindow;
    /// <summary>
    /// Seconds the NEC notice stays open; restored to 1.3 after each countdown.
    /// </summary>
    public float NECtime = 1.3f;

    public AudioClip Error;

    [System.NonSerialized] public static bool Sold;

    public AudioClip SoldSound;
	
	public GameObject ButtonSound;
	
	/// <summary>
	/// Scroll bounds: Update moves this object toward DirectionUp or DirectionDown, and resets it
	/// to DirectionUp on exit.
	/// </summary>
	public GameObject DirectionUp;
	public GameObject DirectionDown;
	public GameObject BegunokUp;
	public GameObject BegunokDown;
	public GameObject Begunok;
	[System.NonSerialized] public static bool TopStop;
	public int ScrollSpeed = 20;
	
	public virtual void Start ()
	{
		// Replaces the inspector value with the object tagged "ButtonSound", which is played on
		// exit.
		ButtonSound = GameObject.FindWithTag("ButtonSound");
	}
	
	public virtual void OnGUI ()
	{
    }
	
	public virtual void Update ()
	{
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			Vector3 cameraPosition = CameraP.transform.position;
			cameraPosition.y = 14;
			CameraP.transform.position = cameraPosition;
			
			cameraPosition = CameraP.transform.position;
			cameraPosition.x = 0;
			CameraP.transform.position = cameraPosition;
			
			cameraPosition = CameraP.transform.position;
			cameraPosition.z = -11.757785f;
			CameraP.transform.position = cameraPosition;
			
			PlayerMain.Menu = true;
			
			gameObject.transform.position = DirectionUp.transform.position;
			
			ButtonSound.audio.Play();
			
			ShopElements.SetActive(false);
			
			PlayerMain.Shop = false;
			
			// Deactivating the object does not stop this call, so the rest of Update still runs
			// for this frame.
			gameObject.SetActive(false);
		}
		
        if(Sold)
            CameraP.audio.PlayOneShot(SoldSound);
		
        // Sold stays set while the camera's AudioSource is playing and is cleared on the first
        // frame it is silent.
        if(!CameraP.audio.isPlaying)
            Sold = false;
		
        if(NEC)
            NECWindow.SetActive(true);
		
		if(NECWindow.active)
		{
	        if(NECtime > 0)
	        	NECtime -= Time.deltaTime;

	        // Clamping a negative remainder to zero lets the equality test below fire; at about 60
	        // fps the 1.3 seconds last roughly 78 frames.
	        if(NECtime < 0)
                NECtime = 0;

	        if(NECtime == 0)
	        {
	        	NECWindow.SetActive(false);
	        	NEC = false;
	        	NECtime = 1.3f;
	        }
		}

		
		// Each of the first four passive markers other than UsingSlot is switched off every frame;
		// passiveSlot needs at least four entries.
		if(UsingSlot != passiveSlot[0])
			passiveSlot[0].SetActive(false);

		if(UsingSlot != passiveSlot[1])
			passiveSlot[1].SetActive(false);

		if(UsingSlot != passiveSlot[2])
			passiveSlot[2].SetActive(false);

		if(UsingSlot != passiveSlot[3])
			passiveSlot[3].SetActive(false);


		// Same rule for the active markers: a click below sets UsingSlotActive, and this keeps
		// only that one shown.
		if(UsingSlotActive != activeSlot[0])
			activeSlot[0].SetActive(false);

		if(UsingSlotActive != activeSlot[1])
			activeSlot[1].SetActive(false);

		if(UsingSlotActive != activeSlot[2])
			activeSlot[2].SetActive(false);

		if(UsingSlotActive != activeSlot[3])
			activeSlot[3].SetActive(false);
		
		
		if(PlayerMain.Shop && Input.touchCount > 0)
		{
			if(Input.GetTouch(0).phase == TouchPhase.Moved)
			{
				Vector2 delta = Input.GetTouch(0).deltaPosition;
				
				// Drags of 3 pixels or less per frame are ignored, and MoveTowards never passes
				// its target, so the Direction and Begunok markers bound the scroll.
				if(delta.y < -3)
				{
					transform.position = Vector3.MoveTowards(transform.position, DirectionUp.transform.position, 18 * Time.deltaTime);
					Begunok.transform.position = Vector3.MoveTowards(Begunok.transform.position, BegunokUp.transform.position, 5.68f * Time.deltaTime);
				}
				
				if(delta.y > 3)
				{
					transform.position = Vector3.MoveTowards(transform.position, DirectionDown.transform.position, 18 * Time.deltaTime);
					Begunok.transform.position = Vector3.MoveTowards(Begunok.transform.position, BegunokDown.transform.position, 5.68f * Time.deltaTime);
				}
			}
		}


		if(Input.GetMouseButtonDown(0))
		{
				RaycastHit hit = new RaycastHit();
				Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
				if(Physics.Raycast(ray, out hit, Mathf.Infinity) && hit.collider.name == "Exit")
				{
						Vector3 cameraPosition = CameraP.transform.position;
						cameraPosition.y = 14;
						CameraP.transform.position = cameraPosition;
						
						cameraPosition = CameraP.transform.position;
						cameraPosition.x = 0;
						CameraP.transform.position = cameraPosition;
						
						cameraPosition = CameraP.transform.position;
						cameraPosition.z = -11.757785f;
						CameraP.transform.position = cameraPosition;
						
						PlayerMain.Menu = true;
						
						gameObject.transform.position = DirectionUp.transform.position;
						
						ButtonSound.audio.Play();
						
						ShopElements.SetActive(false);
						
						PlayerMain.Shop = false;
						
						gameObject.SetActive(false);
				}
				
				if(Physics.Raycast(ray, out hit, Mathf.Infinity))
				{
						// The equip check runs before the buy check, so the first click on an
						// unbought item only sets its flag and a later click shows and selects
						// activeSlot[0]; in the reverse order one click would buy and equip.
						if(hit.collider.name == "RageBuy" && rageBought)
						{
							activeSlot[0].SetActive(true);
							
							UsingSlotActive = activeSlot[0];
						} 
						
						if(hit.collider.name == "RageBuy" && rageBought == false && PlayerMain.currentCoin >= 0)
						{ PlayerMain.currentCoin -= 0; rageBought = true; }
				}
				
				if(Physics.Raycast(ray, out hit, Mathf.Infinity))
				{
						if(hit.collider.name == "FreezerBuy" && freezerBought)
						{
							activeSlot[1].SetActive(true);
							
							UsingSlotActive = activeSlot[1];
						} 
						
						if(hit.collider.name == "FreezerBuy" && freezerBought == false && PlayerMain.currentCoin >= 0)
						{ PlayerMain.currentCoin -= 0; freezerBought = true; }
				}
				
				if(Physics.Raycast(ray, out hit, Mathf.Infinity))
				{
						if(hit.collider.name == "StealthBuy" && stealthBought)
						{
							activeSlot[2].SetActive(true);
							
							UsingSlotActive = activeSlot[2];
						} 
						
						if(hit.collider.name == "StealthBuy" && stealthBought == false && PlayerMain.currentCoin >= 0)
						{ PlayerMain.currentCoin -= 0; stealthBought = true; }
				}
				
				if(Physics.Raycast(ray, out hit, Mathf.Infinity))
				{
						if(hit.collider.name == "EmpBuy" && empBought)
						{
							activeSlot[3].SetActive(true);
							
							UsingSlotActive = activeSlot[3];
						} 
						
						if(hit.collider.name == "EmpBuy" && empBought == false && PlayerMain.currentCoin >= 0)
						{ PlayerMain.currentCoin -= 0; empBought = true; }
				}
		}
	}
	
	public virtual void Main ()
	{
	}
}
