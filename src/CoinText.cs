/*
 * Each frame, shows PlayerMain.TotalCoin with an "H" suffix on this object's TextMesh, which Start
 * looks up.
 */
using System;
using UnityEngine;

[Serializable]
public class CoinText : MonoBehaviour
{
	public TextMesh cm;

	public virtual void Start()
	{
		cm = gameObject.GetComponent<TextMesh>();
	}

	public virtual void Update()
	{
		cm.text = PlayerMain.TotalCoin + "H";
	}

	public virtual void Main()
	{
	}
}
