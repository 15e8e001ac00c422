/*
 * Each GUI pass, draws a blank, skin-styled button that sets PlayerMain.Alive when pressed. Shop
 * and Me are never set in this class, so the button is drawn on every pass.
 */
using System;
using UnityEngine;

[Serializable]
public class Menu : MonoBehaviour
{
	private bool Shop;

	private bool Me;

	private bool Play;

	public GameObject button;

	public GUISkin skin;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnGUI()
	{
		GUI.skin = skin;
		if (!Shop)
		{
			if (!Me)
			{
				// The size is fixed at 220x120, and the corner comes from screen fractions. On
				// 900x600 the corner is 150,194.
				if (GUI.Button(new Rect(Screen.width / 2 - Screen.width / 3, Screen.height / 3 - Screen.height / 100, 220f, 120f), string.Empty))
				{
					PlayerMain.Alive = true;
				}
			}
		}
	}

	public virtual void Main()
	{
	}
}
