/*
 * Fades the object in with an NGUI alpha tween, after a short delay, each time it is enabled. On
 * disable it resets child labels to opaque white, and when constrolActive is set it deactivates
 * the object.
 */
using UnityEngine;

public class ILSAlphaAnimation : MonoBehaviour
{	
	public bool constrolActive = false;
	
	private float duration = 0.2f;
	private float startDelay = 0.2f;
	AnimationCurve animationCurve = new AnimationCurve(new Keyframe(0f,0f,0f,0f), new Keyframe(0.7f, 1.2f, 1f, 1f),new Keyframe(1f, 1f, 1f, 0f));

	void Awake()
	{
		setDisable();
	}

	void OnEnable()
	{
		open();
	}

	void OnDisable()
	{
		close();
	}

	void open()
	{
		init();
	}

	void init()
	{
		// The tween runs from the current alpha toward 1; the lines after it set the delay and
		// easing on the returned tween.
		TweenAlpha tweenAlpha = TweenAlpha.Begin(gameObject, duration, 1f);
		tweenAlpha.duration = duration;
		tweenAlpha.delay = startDelay;
		tweenAlpha.method = UITweener.Method.EaseIn;
	}

	public void close()
	{
		setDisable();
	}

	void setDisable()
	{
		UILabel[] lables = this.gameObject.GetComponentsInChildren<UILabel>();
		if(lables != null)
		{
			for (int i=0; i<lables.Length; i++)
			{
				lables[i].color = new Color(1f, 1f, 1f, 1f);
			}
		}
		
		// Since Awake also calls setDisable, a true constrolActive makes the object deactivate
		// itself as soon as it awakes.
		if(constrolActive)
			this.gameObject.SetActive(false);
	}
}
