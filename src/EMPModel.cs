/*
 * Makes an EMP pickup bob between two marker points and grant the EMP power on contact, unless
 * rage is active. Update moves toward the point the flags select and swaps the flags on arrival.
 * The trigger sets PlayerMain.EMP, clears SlotText.NullText and destroys the pickup.
 */
using UnityEngine;

[System.Serializable]
public class EMPModel : MonoBehaviour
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
		
		// The equality test can succeed because MoveTowards returns the target exactly once it is
		// within one step. If both flags start false, the pickup never moves.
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
			PlayerMain.EMP = true;
			Destroy(this.gameObject);
		}
	}
}
