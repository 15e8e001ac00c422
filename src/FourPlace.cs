/*
 * As a coroutine on start, requests a leaderboard listing over HTTP and waits for it. It then
 * shows the '|'-separated field at index LineNum. A reply with too few fields leaves the label as
 * it was.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class FourPlace : MonoBehaviour
{
	public object mydata;

	public TextMesh leader;

	public int LineNum;

	public virtual IEnumerator Start()
	{
		leader = gameObject.GetComponent<TextMesh>();
		WWW www = new WWW("http://dreamlo.com/lb/PUBLIC_CODE_PLACEHOLDER/pipe/3/1");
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
