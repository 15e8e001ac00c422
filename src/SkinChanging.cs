/*
 * Applies the saved skin to the player model by copying one of four material sets onto the wheel,
 * eye and light objects. The PlayerPrefs key Skin selects the set: 1 is Default, 2 Toxic, 3 Bee
 * and 4 Nein. Any other value, including the 0 returned for an unset key, leaves the materials
 * unchanged.
 */
using UnityEngine;

[System.Serializable]
public class SkinChanging : MonoBehaviour
{
	public GameObject wheel;
	public GameObject eye;
	public GameObject plight;
	public Material ToxicLight;
	public Material ToxicEye;
	public Material ToxicWheel;
	public Material NeinLight;
	public Material NeinEye;
	public Material NeinWheel;
	public Material BeeLight;
	public Material BeeEye;
	public Material BeeWheel;
	public Material DefaultLight;
	public Material DefaultEye;
	public Material DefaultWheel;
	[System.NonSerialized]
	static public object SkinNum;

	
	// Use this for initialization
	public virtual void Start ()
	{
		
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
		// The key is read every frame, so when ToxicShop writes 2 the Toxic materials appear on
		// the next frame.
		if(PlayerPrefs.GetInt("Skin") == 1)
		{
			wheel.renderer.material = DefaultWheel;
			eye.renderer.material = DefaultEye;
			plight.renderer.material = DefaultLight;
		}
		
		if(PlayerPrefs.GetInt("Skin") == 2)
		{
			wheel.renderer.material = ToxicWheel;
			eye.renderer.material = ToxicEye;
			plight.renderer.material = ToxicLight;
		}
		
			if(PlayerPrefs.GetInt("Skin") == 3)
		{
			wheel.renderer.material = BeeWheel;
			eye.renderer.material = BeeEye;
			plight.renderer.material = BeeLight;
		}
		
			if(PlayerPrefs.GetInt("Skin") == 4)
		{
			wheel.renderer.material = NeinWheel;
			eye.renderer.material = NeinEye;
			plight.renderer.material = NeinLight;
		}
	}
}
