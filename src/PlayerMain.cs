using System;
using UnityEngine;

/// <summary>
/// The state the scripts share: coins, the game's phase and the power-up flags.
/// </summary>
[Serializable]
public class PlayerMain : MonoBehaviour
{
	[NonSerialized]
	public static int TotalCoin;

	[NonSerialized]
	public static int currentCoin;

	[NonSerialized]
	public static bool Alive;

	[NonSerialized]
	public static bool Menu;

	[NonSerialized]
	public static bool Shop;

	[NonSerialized]
	public static bool Pause;

	[NonSerialized]
	public static bool Dss;

	[NonSerialized]
	public static bool EMP;

	[NonSerialized]
	public static bool Freezer;

	[NonSerialized]
	public static bool Shocker;

	[NonSerialized]
	public static bool Stealth;

	[NonSerialized]
	public static bool SafeCol;

	[NonSerialized]
	public static GameObject UsingSlot;

	public GameObject Slot;

	public GameObject GameOver;

	public virtual void Awake()
	{
		// Statics survive a reload, so each load of the scene opens on the menu again.
		Menu = true;
		Alive = false;
		Shop = false;
		UsingSlot = Slot;
	}

	public virtual void Update()
	{
		// Once the run has ended the game-over panel is shown.
		if (!Alive)
		{
			if (!Menu)
			{
				GameOver.SetActive(true);
			}
		}
	}
}
