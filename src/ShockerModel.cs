/*
 * Moves this object between LowerPoint and UpperPoint at animSpeed units per second. When any
 * collider enters its trigger while rage is off, it gives the player the shocker and destroys
 * itself.
 */
using System;
using UnityEngine;

[Serializable]
public class ShockerModel : MonoBehaviour
{
	public float animSpeed;

	public GameObject LowerPoint;

	public GameObject UpperPoint;

	public bool MoveDown;

	public bool MoveUp;

	public ShockerModel()
	{
		animSpeed = 2f;
	}

	public virtual void Update()
	{
		// Neither direction flag is set by default, so the object stays still until a flag is set
		// or it sits exactly on an anchor.
		if (MoveDown)
		{
			transform.position = Vector3.MoveTowards(transform.position, LowerPoint.transform.position, animSpeed * Time.deltaTime);
		}
		if (MoveUp) 
		{
			transform.position = Vector3.MoveTowards(transform.position, UpperPoint.transform.position, animSpeed * Time.deltaTime);
		}
		// Reaching an anchor reverses the direction for the next frame.
		if (transform.position == LowerPoint.transform.position)
		{
			MoveUp = true;
			MoveDown = false;
		}
		if (transform.position == UpperPoint.transform.position)
		{
			MoveDown = true;
			MoveUp = false;
		}
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if (!Rage.Rageactive)
		{
			// The trigger checks no tag, so any collider counts. UsingSlot is switched off and
			// back on around the change, and clearing NullText lets SlotText show "SHOCKER".
			PlayerMain.UsingSlot.SetActive(false);
			SlotText.NullText = false;
			PlayerMain.Shocker = true;
			PlayerMain.UsingSlot.SetActive(true);
			Destroy(gameObject);
		}
	}

	public virtual void Main()
	{
	}
}
