using UnityEngine;

/// <summary>
/// Pops the object up to full size, with a slight overshoot, each time it is enabled; close()
/// hides it.
/// </summary>
public class ILSScaleAnimation : MonoBehaviour
{
	float duration = 0.2f;
	float m_fTime;
	AnimationCurve animationCurve = new AnimationCurve(new Keyframe(0f, 0f, 0f, 0f), new Keyframe(0.7f, 1.2f, 1f, 1f), new Keyframe(1f, 1f, 1f, 0f));

	void OnEnable()
	{
		m_fTime = 0f;
		transform.localScale = Vector3.zero;
	}

	void Update()
	{
		if (m_fTime >= duration)
			return;
		m_fTime += Time.deltaTime;
		transform.localScale = Vector3.one * animationCurve.Evaluate(m_fTime / duration);
	}

	public void close()
	{
		gameObject.SetActive(false);
	}
}
