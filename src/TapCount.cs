/*
 * Component with only an empty Main method; it does nothing at runtime.
 */
using UnityEngine;

[System.Serializable]
public class TapCount : MonoBehaviour
{
	public virtual void Main ()
	{
	}
}
