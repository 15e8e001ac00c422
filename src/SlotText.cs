/*
 * Each frame, labels the item slot with the first held item in the order Shocker, Freezer, EMP,
 * Stealth, and shows the Fon backdrop. NullText then blanks the label.
 */
using System;
using UnityEngine;

[Serializable]
public class SlotText : MonoBehaviour
{
	public TextMesh rm;

	[NonSerialized]
	public static bool NullText;

	public GameObject Fon;

	public virtual void Start()
	{
		// Fon starts hidden, and nothing in this class hides it again once an item shows it.
		Fon.SetActive(false);
		rm = gameObject.GetComponent<TextMesh>();
	}

	public virtual void Update()
	{
		if (PlayerMain.Shocker)
		{
			rm.text = "SHOCKER";
			Fon.SetActive(true);
		}
		else if (PlayerMain.Freezer)
		{
			rm.text = "FREEZER";
			Fon.SetActive(true);
		}
		else if (PlayerMain.EMP)
		{
			Fon.SetActive(true);
			rm.text = "EMP";
		}
		else if (PlayerMain.Stealth)
		{
			Fon.SetActive(true);
			rm.text = "STEALTH";
		}
		// This check comes after the item checks, so NullText overrides any item name while the
		// backdrop stays as it was set.
		if (NullText)
		{
			rm.text = null;
		}
	}

	public virtual void Main()
	{
	}
}
