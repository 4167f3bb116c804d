// Stand-in for the iTween Visual Editor's iTweenEvent: the named tween is started and stopped, nothing moves.
using System;
using UnityEngine;

public class iTweenEvent : MonoBehaviour
{
	public string tweenName = "";
	public bool playAutomatically = true;
	public bool playing;

	public static iTweenEvent GetEvent(GameObject obj, string name)
	{
		foreach (iTweenEvent e in obj.GetComponents<iTweenEvent>())
			if (e.tweenName == name) return e;
		throw new ArgumentException("No iTweenEvent named " + name + " on " + obj.name);
	}

	void Start() { if (playAutomatically) Play(); }
	public void Play() { playing = true; }
	public void Stop() { playing = false; }
}
