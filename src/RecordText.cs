/*
 * Each frame, shows the saved "Record" preference with an "M" suffix, which reads 0M when nothing
 * is saved.
 */
using System;
using UnityEngine;

[Serializable]
public class RecordText : MonoBehaviour
{
	public TextMesh rm;

	public virtual void Start()
	{
		rm = gameObject.GetComponent<TextMesh>();
	}

	public virtual void Update()
	{
		rm.text = PlayerPrefs.GetInt("Record") + "M";
	}

	public virtual void Main()
	{
	}
}
