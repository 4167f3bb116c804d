using UnityEngine;
using System;
using ILoveSoccer;

/// <summary>
/// A player card showing a CPlayer. List and slot cards are named after the player ID, which is
/// how lists find them; list cards are selected through their ILSCheckboxOption.
/// </summary>
[RequireComponent(typeof(ILSCheckboxOption))]
public class ILSCtrlCard : ILSCtrl
{
	public UILabel	m_lblName;
	public UILabel	m_lblLevel;
	public UISprite	m_sprGrade;
	public UISprite	m_sprLock;
	public UISprite	m_sprRoll;
	public bool		m_bSubLineup;

	CPlayer	m_cPlayer;
	int		m_iIndex = -1;

	/// <summary>
	/// A card of my player list at idx: a tap selects it in ctrlView (also when placed in a field's
	/// slot) and goes to target, a drag scrolls ctrlView.
	/// </summary>
	public void SetPlayerData(eDisplayCardType displayCardType, int idx, GameObject target, ILSCtrlList ctrlView)
	{
		CopyPlayerData(displayCardType, idx);
		GetComponent<ILSCheckboxOption>().m_listRoot = ctrlView.m_checkbox;
		ILSButtonMessage button = GetComponent<ILSButtonMessage>();
		if (button)
			button.target = target;
		UIDragScrollView drag = GetComponent<UIDragScrollView>();
		if (drag)
			drag.scrollView = ctrlView.m_grid.transform.parent.GetComponent<UIScrollView>();
	}

	public void CopyPlayerData(eDisplayCardType displayCardType, int playerIdx)
	{
		SetPlayerData(displayCardType, ILSClubManager.inst.m_cMyPlayerList.cPlayer[playerIdx]);
		m_iIndex = playerIdx;
	}

	public void SetPlayerData(eDisplayCardType displayCardType, CPlayer data)
	{
		m_cPlayer = data;
		m_iIndex = -1;
		if (displayCardType != eDisplayCardType.Detail)
			gameObject.name = data.param[(int)eILSMSGPlayer.ID];
		m_lblName.text = GetName();
		m_lblLevel.text = string.Format("Lv.{0}", Get(eILSMSGPlayer.Level));
		m_sprGrade.spriteName = string.Format("Icon_Grade{0}", GetGrade());
		m_sprLock.gameObject.SetActive(IsLock());

		// The club record holds the player ID of each role from Captain on.
		eILSRollPos eRoll = eILSRollPos.None;
		for (int i = 0; i < (int)eILSRollPos.Num; ++i)
			if (ILSClubManager.inst.m_cMyClubInfo.param[(int)eILSMSGClubInfo.Captain + i] == data.param[(int)eILSMSGPlayer.ID])
				eRoll = (eILSRollPos)i;
		SetRollPosition(eRoll);
	}

	public void SetRollPosition(eILSRollPos iLSRollPos)
	{
		m_sprRoll.gameObject.SetActive(iLSRollPos != eILSRollPos.None);
		m_sprRoll.spriteName = string.Format("Icon_Roll{0}", (int)iLSRollPos);
	}

	int Get(eILSMSGPlayer e) { return Convert.ToInt32(m_cPlayer.param[(int)e]); }

	public int GetID() { return Get(eILSMSGPlayer.ID); }

	public int GetIndex() { return m_iIndex; }

	public string GetName() { return m_cPlayer.param[(int)eILSMSGPlayer.Name]; }

	public int GetLicense() { return Get(eILSMSGPlayer.License); }

	public int GetGrade() { return Get(eILSMSGPlayer.Grade); }

	public int GetReinforce() { return Get(eILSMSGPlayer.Enhance); }

	public eILSCardType GetCardType() { return (eILSCardType)Get(eILSMSGPlayer.CardType); }

	public eILSFormation GetFormation() { return (eILSFormation)Get(eILSMSGPlayer.Formation); }

	// EXP and joker cards stay off the pitch whatever their formation field says.
	public eILSFormation GetFixedFormation()
	{
		eILSCardType eType = GetCardType();
		return eType == eILSCardType.Exp ? eILSFormation.EXPCard : eType == eILSCardType.Jorker ? eILSFormation.JokerCard : GetFormation();
	}

	public bool IsLock() { return Get(eILSMSGPlayer.Locking) == 1; }

	public bool IsMaxLevel() { return Get(eILSMSGPlayer.Level) >= Get(eILSMSGPlayer.MaxLevel); }
}
