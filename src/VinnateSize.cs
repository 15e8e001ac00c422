/*
 * Each frame, may set vinnate's x scale based on the integer ratio of screen width to height.
 */
using System;
using UnityEngine;

[Serializable]
public class VinnateSize : MonoBehaviour
{
	public GameObject vinnate;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		// Integer division gives 0 only when width is less than height, as with 600/800. Both
		// checks use the same test, so when it holds the second one leaves x at 4.7.
		if (Screen.width / Screen.height == 0)
		{
			Vector3 localScale = vinnate.transform.localScale;
			localScale.x = 5.1f;
			vinnate.transform.localScale = localScale;
		}
		if (Screen.width / Screen.height == 0)
		{
			Vector3 localScale = vinnate.transform.localScale;
			localScale.x = 4.7f;
			vinnate.transform.localScale = localScale;
		}
	}

	public virtual void Main()
	{
	}
}
