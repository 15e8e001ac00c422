using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class FifthPlace : MonoBehaviour
{
	public object mydata;

	public TextMesh leader;

	public int LineNum;

	public virtual IEnumerator Start()
	{
		leader = gameObject.GetComponent<TextMesh>();
		// Fetches fixed slot 4 of the pipe-separated scoreboard text; the object's LineNum then
		// picks which field to show.
		WWW www = new WWW("http://dreamlo.com/lb/PUBLIC_CODE_PLACEHOLDER/pipe/4/1");
		yield return www;
		string words = www.text;
		// A reply with fewer fields than LineNum + 1, e.g. an empty or failed response, leaves the
		// label unchanged.
		string[] fields = words.Split('|');
		if (fields.Length <= LineNum)
			yield break;
		leader.text = fields[LineNum];
	}

	public virtual void Main()
	{
	}
}
