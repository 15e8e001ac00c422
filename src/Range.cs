using System;
using UnityEngine;

[Serializable]
public class Range : MonoBehaviour
{
	[NonSerialized]
	public static int Distance;

	[NonSerialized]
	public static int Record;

	public int newRecord;

	public TextMesh rm;

	public GameObject RecText;

	public virtual void Start()
	{
		rm = RecText.GetComponent<TextMesh>();
		EnemyMoving.rotateSpeed = 40f;
	}

	public virtual void Update()
	{
		// Distance is the truncated z position, e.g. z 70.9 gives 70.
		Distance = (int)transform.position.z;
		if (!Freezer.Freezeractive)
		{
			// Later thresholds overwrite earlier ones, so the highest one passed wins: Distance 95
			// gives 70.
			if (Distance > 30)
			{
				EnemyMoving.rotateSpeed = 50;
			}
			if (Distance > 70)
			{
				EnemyMoving.rotateSpeed = 60;
			}
			if (Distance > 90)
			{
				EnemyMoving.rotateSpeed = 70;
			}
			if (Distance > 120)
			{
				EnemyMoving.rotateSpeed = 80;
			}
		}
		else if (Freezer.Freezeractive)
		{
			// While frozen, rotation is fixed at 20 whatever the distance.
			EnemyMoving.rotateSpeed = 20;
		}
		if (!PlayerMain.Alive)
		{
			if (!PlayerMain.Pause)
			{
				Freezer.Freezeractive = false;
				// Captured every frame while dead and not paused, so newRecord follows Distance
				// until the run is reloaded.
				newRecord = Distance;
			}
		}
		// Compares with the static Record field, not the stored PlayerPrefs value.
		if (newRecord > Record)
		{
			Record = newRecord;
			PlayerPrefs.SetInt("Record", Record);
			rm.text = "NEW RECORD!";
		}
		else
		{
			rm.text = PlayerPrefs.GetInt("Record") + "M";
		}
	}

	public virtual void Main()
	{
	}
}
