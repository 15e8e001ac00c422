using UnityEngine;

/// <summary>
/// Spins this object around its local up axis.
/// </summary>
[System.Serializable]
public class WheelRotate : MonoBehaviour
{
	[System.NonSerialized]
	static public float wheelSpeed = 100.0f;

	
	// Use this for initialization
	public virtual void Start ()
	{
		
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
		// Scaled by deltaTime, so 100 means 100 degrees per second at any frame rate.
		transform.Rotate(Vector3.up * wheelSpeed * Time.deltaTime);
	}
}
