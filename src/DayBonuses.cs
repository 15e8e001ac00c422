using System;
using UnityEngine;

/// <summary>
/// Grants coins when CurrentDay falls on day 4 of a month.
/// </summary>
[System.Serializable]
public class DayBonuses : MonoBehaviour
{
	public int ds;
	public bool Reward;
	public DateTime CurrentDay;

	// Use this for initialization
	public virtual void Start ()
	{

	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
		if(CurrentDay.Day == 4 && Reward)
		{
			// Grants once: clearing Reward stops the later frames.
			PlayerMain.TotalCoin += 10000;
			Reward = false;
		}
	}
}
