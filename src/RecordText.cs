using System;
using UnityEngine;

[Serializable]
public class RecordText : MonoBehaviour
{
	public TextMesh rm;

	public virtual void Start()
	{
		rm = ((TextMesh)gameObject.GetComponent(typeof(TextMesh)));
	}

	public virtual void Update()
	{
		// Reads the stored value, which is 0 if "Record" was never saved.
		rm.text = ((string)(PlayerPrefs.GetInt("Record") + "M"));
	}

	public virtual void Main()
	{
	}
}
