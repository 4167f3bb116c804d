using UnityEngine;

/// <summary>
/// A slot of a field: it holds a card under m_trmCardPos, or shows an icon with a level and the
/// socket progress.
/// </summary>
public class ILSCtrlFieldItem : ILSCtrl
{
	public Transform			m_trmCardPos;
	public UISprite				m_sprIcon;
	public UILabel				m_lblLevel;
	public ILSCtrlProgressIcon	m_ctrlSocket;

	public ILSCtrlCard GetCard() { return m_trmCardPos.GetComponentInChildren<ILSCtrlCard>(); }

	// A socket of -1 is not opened yet.
	protected void SetItem(string szIcon, int iLevel, int iSocket, int iPlayerGrade)
	{
		m_sprIcon.spriteName = szIcon;
		m_lblLevel.text = string.Format("Lv.{0}", iLevel);
		m_ctrlSocket.gameObject.SetActive(iSocket >= 0);
		if (iSocket >= 0)
			m_ctrlSocket.SetProgress(ILSGlobal.m_socketEnchanceMAX[iPlayerGrade], iSocket);
	}
}
