/*
 * Each GUI pass, draws the in-game box with the distance and this run's coins, and activates
 * GameBar whenever the menu is closed.
 */
using System;
using UnityEngine;

[Serializable]
public class GameGUI : MonoBehaviour
{
	public GameObject GameBar;

	public GUISkin behindSkin;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnGUI()
	{
		GUI.skin = behindSkin;
		if (!PlayerMain.Menu)
		{
			GameBar.SetActive(true);
		}
		// The box starts at x -50, so its left 50 pixels lie off screen.
		GUI.Box(new Rect(-50f, 6f, 180f, 50f), Range.Distance + "M" + "\n" + PlayerMain.currentCoin + "H");
	}

	public virtual void Main()
	{
	}
}
