/*
 * On start, fetches a leaderboard listing over HTTP in a coroutine and shows the '|'-separated
 * field at index LineNum. If the reply has too few fields, the label stays unchanged.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class ThirdPlace : MonoBehaviour
{
	public object mydata;

	public TextMesh leader;

	public int LineNum;

	public virtual IEnumerator Start()
	{
		leader = gameObject.GetComponent<TextMesh>();
		WWW www = new WWW("http://dreamlo.com/lb/PUBLIC_CODE_PLACEHOLDER/pipe/2/1");
		yield return www;
		string words = www.text;
		string[] fields = words.Split('|');
		if (fields.Length <= LineNum)
			yield break;
		leader.text = fields[LineNum];
	}

	public virtual void Main()
	{
	}
}
