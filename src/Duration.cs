using System;
using UnityEngine;

[Serializable]
public class Duration : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (transform.localScale.y > 0)
		{
			// Shrinks by 1.5/empTime/100 per frame, frame-rate dependent; with empTime 5 that is
			// 0.003 per frame. Stops once y reaches zero or below, but may overshoot past zero.
			float num = transform.localScale.y - 1.5f / Emp.empTime / 100f;
			Vector3 localScale = transform.localScale;
			object obj = (localScale.y = num);
			Vector3 vector = (transform.localScale = localScale);
			// Shifts z forward in step with the shrink so the bar appears to collapse toward one
			// end.
			float num2 = transform.localPosition.z + 0.68f / Emp.empTime / 100f;
			Vector3 localPosition = transform.localPosition;
			object obj2 = (localPosition.z = num2);
			Vector3 vector2 = (transform.localPosition = localPosition);
		}
	}

	public virtual void Main()
	{
	}
}
