using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// Shows the player cards just received, one at a time: Next shows the following one and closes
/// after the last; Skip, offered for several cards or where the caller allows it, closes at once.
/// </summary>
public class ILSCtrlPopupCardGet : ILSCtrlPopupBase
{
	public ILSCtrlCard	m_ctrlCard;
	public UILabel		m_lblGrade;
	public GameObject	m_objSkip;

	Queue<CPlayer>	m_queCard;

	public void SetPopup(CPlayer c, bool bIsSkipEnable, ILSPanelPlayer.eMode mode)
	{
		Open(new CPlayer[] { c }, bIsSkipEnable);
	}

	public void SetPopup(CPlayerList list)
	{
		Open(list.cPlayer, list.nCount > 1);
	}

	void Open(CPlayer[] cards, bool bSkip)
	{
		m_queCard = new Queue<CPlayer>(cards);
		m_objSkip.SetActive(bSkip);
		Open();
		OnClickNext();
	}

	void OnClickNext()
	{
		if (m_queCard.Count == 0)
		{
			OnClickExit();
			return;
		}
		CPlayer c = m_queCard.Dequeue();
		m_ctrlCard.SetPlayerData(eDisplayCardType.Detail, c);
		m_lblGrade.text = ILSGlobal.m_szGradeName[Convert.ToInt32(c.param[(int)eILSMSGPlayer.Grade])];
	}

	void OnClickSkip() { OnClickExit(); }
}
