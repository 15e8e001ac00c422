using UnityEngine;

/// <summary>
/// Destroys this object once it is more than 25 units behind the player along z.
/// </summary>
[System.Serializable]
public class BuildingDelete : MonoBehaviour
{
	public GameObject player;
	public Vector3 distance;

	// Use this for initialization
	public virtual void Start ()
	{

	}

	// Update is called once per frame
	public virtual void Update ()
	{
		player = GameObject.FindWithTag("Player");
		distance = player.transform.position - transform.position;
		// Only z is compared; x and y offsets never trigger removal.
		if(distance.z > 25)
			Destroy(this.gameObject);
	}

}
