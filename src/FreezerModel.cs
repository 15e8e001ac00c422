/*
 * Makes a freezer pickup bob between LowerPoint and UpperPoint, reversing direction on arrival at
 * each point. On contact outside rage it sets PlayerMain.Freezer, clears SlotText.NullText and
 * destroys itself. A contact during rage leaves the pickup in place.
 */
using UnityEngine;

[System.Serializable]
public class FreezerModel : MonoBehaviour
{
	public float animSpeed = 2.0f;
	public GameObject LowerPoint;
	public GameObject UpperPoint;
	public bool MoveDown;
	public bool MoveUp;
	
	
	// Update is called once per frame
	public virtual void Update ()
	{
		
		if(MoveDown)
		{		
			transform.position = Vector3.MoveTowards(transform.position, LowerPoint.transform.position, animSpeed * Time.deltaTime);
		}
		
		if(MoveUp)
		{		
			transform.position = Vector3.MoveTowards(transform.position, UpperPoint.transform.position, animSpeed * Time.deltaTime);
		}
		
		// Arrival is detected because MoveTowards lands exactly on the target. If both flags start
		// false, the pickup stays still.
		if(transform.position == LowerPoint.transform.position)
		{
			MoveUp = true;
			MoveDown = false;
		}
		
		if(transform.position == UpperPoint.transform.position)
		{
			MoveDown = true;
			MoveUp = false;
		}
	}
	
	public virtual void OnTriggerEnter( Collider other )
	{
		if(!(Rage.Rageactive))
		{
			SlotText.NullText = false;
			PlayerMain.Freezer = true;
			Destroy(this.gameObject);
		}
	}
}
