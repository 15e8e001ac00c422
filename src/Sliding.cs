/*
 * While the menu is open, moves this object among three anchors with swipes. A touch start stores
 * its position, and the touch end compares against it to start at most one slide. A moving flag
 * then carries that slide across later frames until the target anchor is reached.
 */
using System;
using UnityEngine;

[Serializable]
public class Sliding : MonoBehaviour
{
	/// <summary>
	/// Static, so all instances share it. A swipe is accepted only if a Moved phase was seen since
	/// the last accepted swipe, and accepting one clears it.
	/// </summary>
	[NonSerialized]
	public static bool isMoved = true;

	public bool touchStarted;

	/// <summary>
	/// mouseVector holds the screen position where the current touch began.
	/// </summary>
	public Vector2 mouseVector;

	/// <summary>
	/// vectorTemp is the start position minus the end position, so a leftward drag gives a positive
	/// x.
	/// </summary>
	public Vector2 vectorTemp;

	public bool isFirstSlide;

	public GameObject rightPoint;

	public GameObject leftPoint;

	public GameObject midPoint;

	public float slideSpeed;

	public bool right;

	public bool left;

	public bool mid;

	public bool movingright;

	public bool movingleft;

	public bool movingmidfr;

	public bool movingmidfl;

	public Sliding()
	{
		isFirstSlide = true;
		slideSpeed = 3f;
		mid = true;
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (PlayerMain.Menu)
		{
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
			// Several moving flags can never be set at once: each swipe branch requires a single
			// position flag, and mid stays set while sliding out, so the swipes from the middle
			// also require the opposite move to be off.
			if (movingright)
			{
				transform.position = Vector3.MoveTowards(transform.position, rightPoint.transform.position, slideSpeed * Time.deltaTime);
				// right is refreshed only at the top of Update, so this flag clears on the frame
				// after arrival.
				if (right)
				{
					movingright = false;
				}
			}
			if (movingleft)
			{
				transform.position = Vector3.MoveTowards(transform.position, leftPoint.transform.position, slideSpeed * Time.deltaTime);
				if (left)
				{
					movingleft = false;
				}
			}
			if (movingmidfr)
			{
				transform.position = Vector3.MoveTowards(transform.position, midPoint.transform.position, slideSpeed * Time.deltaTime);
				if (mid)
				{
					movingmidfr = false;
				}
			}
			if (movingmidfl)
			{
				transform.position = Vector3.MoveTowards(transform.position, midPoint.transform.position, slideSpeed * Time.deltaTime);
				if (mid)
				{
					movingmidfl = false;
				}
			}
			// Each phase branch returns, so one frame handles a single phase. The Moved check
			// below runs only when the phase is neither Began nor Ended.
			if (Input.touchCount > 0)
			{
				if (Input.GetTouch(0).phase == TouchPhase.Began)
				{
					mouseVector = new Vector2(Input.GetTouch(0).position.x, Input.GetTouch(0).position.y);
					return;
				}
			}
			if (Input.touchCount > 0)
			{
				if (Input.GetTouch(0).phase == TouchPhase.Ended)
				{
					vectorTemp = new Vector2(Input.GetTouch(0).position.x, Input.GetTouch(0).position.y);
					vectorTemp.x = mouseVector.x - vectorTemp.x;
					vectorTemp.y = mouseVector.y - vectorTemp.y;
					// A drag from x 600 to 450 gives 150, which is over 100, so from the middle it
					// starts the move to rightPoint. Drags of 100 pixels or less are ignored.
					if (vectorTemp.x > 100 && isMoved && mid && !movingleft)
					{
						movingright = true;
						isMoved = false;
					}
					else if (vectorTemp.x < -100 && isMoved && mid && !movingright)
					{
						movingleft = true;
						isMoved = false;
					}
					else if (vectorTemp.x > 100 && isMoved && left)
					{
						movingmidfl = true;
						isMoved = false;
					}
					else if (vectorTemp.x < -100 && isMoved && right)
					{
						movingmidfr = true;
						isMoved = false;
					}
					return;
				}
			}
			if (Input.touchCount > 0)
			{
				if (Input.GetTouch(0).phase == TouchPhase.Moved)
				{
					isMoved = true;
				}
			}
		}
	}

	public virtual void Main()
	{
	}
}
