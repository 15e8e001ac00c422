using System;
using UnityEngine;

[Serializable]
public class DistanceText : MonoBehaviour
{
	public TextMesh dm;

	public virtual void Start()
	{
		dm = gameObject.GetComponent<TextMesh>();
	}

	public virtual void Update()
	{
		// Range.Distance is refreshed each frame by Range, so this label shows the current whole-unit
		// distance with an "M" suffix.
		dm.text = Range.Distance + "M";
	}

	public virtual void Main()
	{
	}
}
