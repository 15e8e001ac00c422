/*
 * Draws two bottom-of-screen GUI buttons. "ME" fills the left half only when the menu is open
 * after death, and "SHOP" fills the right half on every pass.
 */
using System;
using UnityEngine;

[Serializable]
public class MainMenu : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnGUI()
	{
		if (PlayerMain.Menu)
		{
			if (!PlayerMain.Alive)
			{
				// Each button is half the screen wide and a quarter high. On 800x600 that is
				// 400x150 at y 450.
				if (GUI.Button(new Rect(0f, Screen.height - Screen.height / 4, Screen.width / 2, Screen.height / 4), "ME"))
				{
				}
			}
		}
		if (GUI.Button(new Rect(Screen.width - Screen.width / 2, Screen.height - Screen.height / 4, Screen.width / 2, Screen.height / 4), "SHOP"))
		{
		}
	}

	public virtual void Main()
	{
	}
}
