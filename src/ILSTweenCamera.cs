using UnityEngine;

/// <summary>
/// Scripted camera shots: the selected camerawork runs on the actor's camera until another is selected or it is
/// stopped. StartSelected is called every frame while its play mode lasts, so a running shot is not restarted.
/// </summary>
public class ILSTweenCamera : MonoBehaviour
{
	public Transform			actor;
	protected eTweenCameraworks	m_eSelected = eTweenCameraworks.Num;

	public void StartSelected(eTweenCameraworks tweenCameraworks)
	{
		if (m_eSelected == tweenCameraworks)
			return;
		m_eSelected = tweenCameraworks;
		actor.gameObject.SetActive(true);
	}

	public void StopSelected()
	{
		m_eSelected = eTweenCameraworks.Num;
		actor.gameObject.SetActive(false);
	}
}
