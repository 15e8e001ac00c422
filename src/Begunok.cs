/*
 * Scrolls the shop by vertical touch drags while PlayerMain.Shop is set, moving this object toward
 * the DirectionUp or DirectionDown marker.
 */
using UnityEngine;

[System.Serializable]
public class Begunok : MonoBehaviour
{
	public float ScrollSpeed = 5;
	public GameObject DirectionUp;
	public GameObject DirectionDown;

	public virtual void Start()
	{
	}
				
	public virtual void Update ()
	{
		if(PlayerMain.Shop)
			if(Input.touchCount > 0)
				if(Input.GetTouch(0).phase == TouchPhase.Moved)
				{
					Vector2 delta = Input.GetTouch(0).deltaPosition;
					
					// A drag of 3 pixels or less in a frame is ignored, and each step is a fixed 4
					// units per second whatever the drag size.
					if(delta.y > 3)
						transform.position = Vector3.MoveTowards(transform.position, DirectionUp.transform.position, 4 * Time.deltaTime);	
				
					// And the same dead zone before scrolling down.
					if(delta.y < -3)
						transform.position = Vector3.MoveTowards(transform.position, DirectionDown.transform.position, 4 * Time.deltaTime);
				}
	}
}
