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
		// Integer division makes this zero whenever the width is less than the height, so both
		// blocks run and the later 4.7 always wins.
		if (Screen.width / Screen.height == 0)
		{
			float num = 5.1f;
			Vector3 localScale = vinnate.transform.localScale;
			object obj = (localScale.x = num);
			Vector3 vector = (vinnate.transform.localScale = localScale);
		}
		if (Screen.width / Screen.height == 0)
		{
			float num2 = 4.7f;
			Vector3 localScale2 = vinnate.transform.localScale;
			object obj2 = (localScale2.x = num2);
			Vector3 vector2 = (vinnate.transform.localScale = localScale2);
		}
	}

	public virtual void Main()
	{
	}
}
