/*
 * Runs only when PlayerMain.Dss is set. On start it requests a leaderboard listing over HTTP,
 * splits the reply on '|', and shows the first space-separated word of field LineNum.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class FirstPlace : MonoBehaviour
{
	public object mydata;

	public TextMesh leader;

	public int LineNum;

	public int Num;

	[NonSerialized]
	public static bool loaded;

	public virtual IEnumerator Start()
	{
		leader = gameObject.GetComponent<TextMesh>();
		if (PlayerMain.Dss)
		{
			WWW www = new WWW("http://dreamlo.com/lb/PUBLIC_CODE_PLACEHOLDER/pipe/" + Num + "/1");
			yield return www;
			string words = www.text;
			string[] fields = words.Split('|');
			// Too few fields, such as an empty reply, leave the label unchanged.
			if (fields.Length <= LineNum)
				yield break;
			string name = fields[LineNum];
			string[] nameWords = name.Split(' ');
			// Split always returns at least one element, so index 0 exists even for an empty
			// field. A field "A B" shows "A".
			leader.text = nameWords[0];
			yield break;
		}
	}

	public virtual void Main()
	{
	}
}
