// Stand-in for the iTween Visual Editor's iTweenEvent: nothing moves, so starting and stopping a tween changes nothing.
using System;
using UnityEngine;

public class iTweenEvent : MonoBehaviour
{
	public string tweenName = "";
	public bool playAutomatically = true;

	public static iTweenEvent GetEvent(GameObject obj, string name)
	{
		foreach (iTweenEvent e in obj.GetComponents<iTweenEvent>())
			if (e.tweenName == name) return e;
		throw new ArgumentException("No iTweenEvent named " + name + " on " + obj.name);
	}

	public void Play() { }
	public void Stop() { }
}
