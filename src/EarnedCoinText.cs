/*
 * Shows coins earned this run as "+N H" each frame, and adds them to PlayerMain.TotalCoin when
 * woken.
 */
using System;
using UnityEngine;

[Serializable]
public class EarnedCoinText : MonoBehaviour
{
	public TextMesh cm;

	public virtual void Start()
	{
		cm = gameObject.GetComponent<TextMesh>();
	}

	public virtual void Update()
	{
		cm.text = "+" + PlayerMain.currentCoin + "H";
	}

	public virtual void Awake()
	{
		// Awake runs once per instance, so each new instance adds currentCoin again.
		PlayerMain.TotalCoin += PlayerMain.currentCoin;
	}

	public virtual void Main()
	{
	}
}
