/*
 * Each frame while the local y scale is positive, shrinks it by 1.5/Emp.empTime/100 and moves
 * local z by 0.68/Emp.empTime/100. A larger empTime empties it more slowly.
 */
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
			Vector3 localScale = transform.localScale;
			// The step is per frame, not scaled by Time.deltaTime: with empTime 3 it is 0.005 per
			// frame.
			localScale.y -= 1.5f / Emp.empTime / 100f;
			transform.localScale = localScale;
			Vector3 localPosition = transform.localPosition;
			localPosition.z += 0.68f / Emp.empTime / 100f;
			transform.localPosition = localPosition;
		}
	}

	public virtual void Main()
	{
	}
}
