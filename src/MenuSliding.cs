/*
 * Slides a menu panel among three anchor points while a single finger moves. This happens only
 * while the player is dead, the menu is open and the shop is closed.
 */
using System;
using UnityEngine;

[Serializable]
public class MenuSliding : MonoBehaviour
{
	public GameObject rightPoint;

	public GameObject leftPoint;

	public GameObject midPoint;

	public float slideSpeed;

	/// <summary>
	/// right, left and mid record which anchor the panel last sat on. They change only when the
	/// position equals an anchor, so they keep their values between anchors.
	/// </summary>
	public bool right;

	public bool left;

	public bool mid;

	/// <summary>
	/// Starting with mid set assumes the panel begins at midPoint.
	/// </summary>
	public MenuSliding()
	{
		slideSpeed = 3f;
		mid = true;
	}

	public virtual void Update()
	{
		if (!PlayerMain.Shop)
		{
			// Unity's Vector3 equality is approximate, so MoveTowards landing on the anchor counts
			// as a match.
			if (transform.position == midPoint.transform.position)
			{
				mid = true;
				left = false;
				right = false;
			}
			if (transform.position == leftPoint.transform.position)
			{
				mid = false;
				left = true;
				right = false;
			}
			if (transform.position == rightPoint.transform.position)
			{
				mid = false;
				left = false;
				right = true;
			}
			if (!PlayerMain.Alive)
			{
				if (PlayerMain.Menu)
				{
					// The panel moves only on frames where touch 0 is in the Moved phase. It
					// advances slideSpeed times deltaTime per such frame and halts when the finger
					// stops.
					if (Input.touchCount > 0)
					{
						Vector2 deltaPosition = default(Vector2);
						if (Input.GetTouch(0).phase == TouchPhase.Moved)
						{
							deltaPosition = Input.GetTouch(0).deltaPosition;
							if (mid)
							{
								// A swipe needs more than 10 pixels of finger travel in one frame.
								// Because mid stays set after leaving the middle, later swipes in
								// either direction can steer the panel toward either side until it
								// reaches an anchor.
								if (deltaPosition.x > 10)
								{
									transform.position = Vector3.MoveTowards(transform.position, rightPoint.transform.position, slideSpeed * Time.deltaTime);
								}
							}
							if (mid)
							{
								if (deltaPosition.x < -10)
								{
									transform.position = Vector3.MoveTowards(transform.position, leftPoint.transform.position, slideSpeed * Time.deltaTime);
								}
							}
							if (left)
							{
								if (deltaPosition.x > 10)
								{
									transform.position = Vector3.MoveTowards(transform.position, midPoint.transform.position, slideSpeed * Time.deltaTime);
								}
							}
							if (right)
							{
								if (deltaPosition.x < -10)
								{
									transform.position = Vector3.MoveTowards(transform.position, midPoint.transform.position, slideSpeed * Time.deltaTime);
								}
							}
						}
					}
				}
			}
		}
	}

	public virtual void Main()
	{
	}
}
