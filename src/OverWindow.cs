using System;
using UnityEngine;

[Serializable]
public class OverWindow : MonoBehaviour
{
	public GUISkin GameSkin;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnGUI()
	{
		GUI.skin = GameSkin;
		// The leading newlines push the stats text down inside the 280x500 box.
		GUI.Box(new Rect(Screen.width / 2 - 140, Screen.height / 2 - 250, 280f, 500f), "\n \n \n \n \nDistance " + Range.Distance + "\n+" + PlayerMain.currentCoin);
		if (GUI.Button(new Rect(Screen.width / 2 - 100, Screen.height / 2 + 130, 200f, 80f), "RESTART"))
		{
			// Reloads the current scene to restart; static fields such as Range.Distance keep their
			// values across the reload.
			Application.LoadLevel(Application.loadedLevel);
		}
	}

	public virtual void Main()
	{
	}
}
