using UnityEngine;

/// <summary>
/// One step view of the tutorial popup. A Timeout step lasts m_fDuration seconds once shown.
/// </summary>
public class ILSCtrlTutorial : ILSCtrl
{
	public eILSPanel			m_eActivePanel;
	public eCtrlTutorialType	m_eType;
	public float				m_fDuration;

	float m_fEndTime;

	public void SetEnable(bool bEnable)
	{
		gameObject.SetActive(bEnable);
		m_fEndTime = Time.time + m_fDuration;
	}

	public float GetEndTime() { return m_fEndTime; }
}
