// Stand-in for NGUI's tweens (UITweener, TweenAlpha): the value moves over frames of game time.
using System;
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
	public enum Method { Linear, EaseIn, EaseOut, EaseInOut }

	public Method method;
	public float delay;
	public float duration = 1f;
	float m_fFactor, m_fStart = -1f;

	protected abstract void OnUpdate(float f);

	protected static T Begin<T>(GameObject go, float duration) where T : UITweener
	{
		T tw = go.GetComponent<T>();
		if (!tw) tw = go.AddComponent<T>();
		tw.duration = duration;
		tw.m_fFactor = 0f;
		tw.m_fStart = -1f;
		tw.enabled = true;
		return tw;
	}

	void Update()
	{
		if (m_fStart < 0f) m_fStart = Time.time + delay;
		if (Time.time < m_fStart) return;
		// Uses game time through Time.deltaTime, while NGUI tweens ignore the time scale by
		// default.
		m_fFactor = duration > 0f ? Math.Min(1f, m_fFactor + Time.deltaTime / duration) : 1f;
		double h = Math.PI / 2, f = m_fFactor;
		// EaseInOut below is (1 - cos πf)/2, unlike NGUI's f - sin(2πf)/2π.
		if (method == Method.EaseIn) f = 1 - Math.Sin(h * (1 - f));
		else if (method == Method.EaseOut) f = Math.Sin(h * f);
		else if (method == Method.EaseInOut) f = (1 - Math.Cos(Math.PI * f)) / 2;
		OnUpdate((float)f);
		if (m_fFactor >= 1f) enabled = false;
	}
}

public class TweenAlpha : UITweener
{
	public float from = 1f;
	public float to = 1f;

	protected override void OnUpdate(float f)
	{
		UIRect rect = GetComponent<UIRect>();
		if (rect) rect.alpha = from + (to - from) * f;
	}

	public static TweenAlpha Begin(GameObject go, float duration, float alpha)
	{
		TweenAlpha tw = Begin<TweenAlpha>(go, duration);
		UIRect rect = go.GetComponent<UIRect>();
		tw.from = rect ? rect.alpha : 1f;
		tw.to = alpha;
		return tw;
	}
}
