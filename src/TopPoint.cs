/*
 * Sets Shop.TopStop on any collision and clears it in every Update, so it stays true only until
 * this object's next Update.
 */
using System;
using UnityEngine;

[Serializable]
public class TopPoint : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		Shop.TopStop = false;
	}

	public virtual void OnCollisionEnter(Collision other)
	{
		Shop.TopStop = true;
	}

	public virtual void Main()
	{
	}
}
