using UnityEngine;

/// <summary>
/// The daily attendance card: one stamp a day logged in, up to today's count; when today's reward
/// was just given, its mark shows (the reward itself comes by mail).
/// </summary>
public class ILSCtrlPopupDailyCheck : ILSCtrlPopupBase
{
	public UILabel		m_lblCount;
	public UISprite[]	m_sprStamp;
	public GameObject	m_objReward;

	public void SetPopup(bool bReward, int count)
	{
		m_lblCount.text = string.Format("{0}", count);
		for (int i = 0; i < m_sprStamp.Length; i++)
			m_sprStamp[i].gameObject.SetActive(i < count);
		m_objReward.SetActive(bReward);

		Open();
	}
}
