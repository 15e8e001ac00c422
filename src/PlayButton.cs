/*
 * While the menu is open, a click whose camera ray hits a collider named "Play" starts a run. It
 * plays the button sound and the camera's "Opening" animation and audio, hides the menu ambience,
 * and turns Alive on and Menu off.
 */
using System;
using UnityEngine;

[Serializable]
public class PlayButton : MonoBehaviour
{
	public GameObject PlayerCamera;

	public GameObject MenuAmbient;

	public Camera CameraC;

	public GameObject ButtonSound;

	public virtual void Start()
	{
		// ButtonSound is looked up by tag at start, which replaces any value set in the inspector.
		ButtonSound = GameObject.FindWithTag("ButtonSound");
		CameraC = PlayerCamera.GetComponent<Camera>();
	}

	public virtual void Update()
	{
		if (PlayerMain.Menu)
		{
			if (Input.GetMouseButtonDown(0))
			{
				RaycastHit raycastHit = default(RaycastHit);
				Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
				if (Physics.Raycast(ray, out raycastHit, float.PositiveInfinity))
				{
					if (raycastHit.collider.name == "Play")
					{
						ButtonSound.audio.Play();
						PlayerCamera.animation.Play("Opening");
						PlayerCamera.audio.Play();
						MenuAmbient.SetActive(false);
						PlayerMain.Alive = true;
						// With Menu cleared, later clicks on Play are ignored.
						PlayerMain.Menu = false;
					}
				}
			}
		}
	}

	public virtual void Main()
	{
	}
}
