/*
 * A pickup that bobs between LowerPoint and UpperPoint at animSpeed units per second; when touched
 * while Rage is inactive, it turns on PlayerMain.Stealth and destroys itself.
 */
using UnityEngine;

[System.Serializable]
public class StealthModel : MonoBehaviour
{
	public float animSpeed = 2f;
	
	public GameObject LowerPoint;
	public GameObject UpperPoint;
	
	public bool MoveDown;
	public bool MoveUp;
	
	public virtual void Update ()
	{
		if(MoveDown)
        	transform.position = Vector3.MoveTowards(transform.position, LowerPoint.transform.position, animSpeed * Time.deltaTime);

        if(MoveUp)
        	transform.position = Vector3.MoveTowards(transform.position, UpperPoint.transform.position, animSpeed * Time.deltaTime);


        // Exact equality works because MoveTowards lands on the target once it is within one step,
        // which flips the direction.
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
	
	public virtual void OnTriggerEnter ( Collider other   ) 
	{
		if(!Rage.Rageactive)
		{
			SlotText.NullText = false;
			
			// Toggling UsingSlot off and on reruns its disable and enable callbacks with Stealth
			// already set.
			PlayerMain.UsingSlot.SetActive(false);
			
			PlayerMain.Stealth = true;
			
			PlayerMain.UsingSlot.SetActive(true);
			
			Destroy(gameObject);
		}
	}
	
	public virtual void Main ()
	{
	}
}
