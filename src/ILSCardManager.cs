using UnityEngine;
using System;
using System.Linq;
using System.Collections.Generic;

/// <summary>
/// Card prefabs, colours and the sorted order of the club's player cards (indexes into
/// ILSClubManager.m_cMyPlayerList). A new player list is sorted again with the current filter.
/// </summary>
public class ILSCardManager : ILSSingleton<ILSCardManager>
{
	public ILSCtrlCard	m_pfCardList;
	public ILSCtrlCard	m_pfCardSlot;

	// By eILSPosition: GK, DF, MF, ST.
	public Color32[]	m_PositionColor	= { new Color32(255, 204, 0, 255), new Color32(0, 153, 255, 255), new Color32(51, 204, 51, 255), new Color32(255, 51, 51, 255) };
	// By state; the list uses 0 reserve, 2 squad, 6 exp card, 7 joker card.
	public Color32[]	m_StateColor	= { new Color32(200, 200, 200, 255), new Color32(255, 153, 0, 255), new Color32(0, 204, 255, 255), new Color32(153, 153, 255, 255),
										new Color32(136, 136, 136, 255), new Color32(255, 0, 0, 255), new Color32(102, 255, 102, 255), new Color32(255, 102, 255, 255) };
	public Color32		m_GradeExpColor	= new Color32(255, 168, 0, 255);
	public Color32		m_LevelExpColor	= new Color32(0, 231, 208, 255);

	public static List<int>		m_listSorted	= new List<int>();
	public static eCardSortPos	m_sortPos		= eCardSortPos.All;
	public static eCardSortType	m_sortType		= eCardSortType.GradeHigh;
	// Set when only card properties changed, so the list refreshes its rows in place.
	public static bool			bChangedJustProperty;
	// Game time of the last player list; training times count from it.
	public static float			m_fLastUpdateTime;

	CPlayerList	m_cPlayerList;
	bool		m_bClearJustProperty;

	void Update()
	{
		if (m_bClearJustProperty)
		{
			bChangedJustProperty = m_bClearJustProperty = false;
		}
		CPlayerList cList = ILSSingleton<ILSClubManager>.inst.m_cMyPlayerList;
		if (cList != null && cList != m_cPlayerList)
		{
			Sort();
			m_bClearJustProperty = bChangedJustProperty;
		}
	}

	public void InitialSort()
	{
		m_sortType = eCardSortType.GradeHigh;
		SetSortPosition(eCardSortPos.All);
	}

	public void SetSortPosition(eCardSortPos cardSortPos)
	{
		m_sortPos = cardSortPos;
		bChangedJustProperty = false;
		Sort();
	}

	static int Get(CPlayer p, eILSMSGPlayer e) { return Convert.ToInt32(p.param[(int)e]); }

	static bool IsShown(CPlayer p)
	{
		int iFmt = Get(p, eILSMSGPlayer.Formation);
		eILSCardType eType = (eILSCardType)Get(p, eILSMSGPlayer.CardType);
		bool bSpecial = eType == eILSCardType.Exp || eType == eILSCardType.Jorker;
		switch (m_sortPos)
		{
			case eCardSortPos.All:			return true;
			case eCardSortPos.Squad:		return iFmt < (int)eILSFormation.TrainingCamp && !bSpecial;
			case eCardSortPos.Reserve:		return iFmt >= (int)eILSFormation.TrainingCamp && !bSpecial;
			case eCardSortPos.OnlyEXP:		return eType == eILSCardType.Exp;
			case eCardSortPos.OnlyJoker:	return eType == eILSCardType.Jorker;
			case eCardSortPos.ExceptSquad:	return iFmt >= (int)eILSFormation.TrainingCamp;
			case eCardSortPos.ExceptEXP:	return eType != eILSCardType.Exp;
			case eCardSortPos.ExceptJoker:	return eType != eILSCardType.Jorker;
			default:						return !bSpecial && Get(p, eILSMSGPlayer.Position) == eCardSortPos.GK - m_sortPos;
		}
	}

	// Grade sorts break ties by level and level sorts by grade.
	void Sort()
	{
		m_cPlayerList = ILSSingleton<ILSClubManager>.inst.m_cMyPlayerList;
		m_fLastUpdateTime = Time.time;
		bool bHigh = m_sortType == eCardSortType.GradeHigh || m_sortType == eCardSortType.LevelHigh;
		eILSMSGPlayer eFirst = m_sortType <= eCardSortType.GradeLow ? eILSMSGPlayer.Grade : eILSMSGPlayer.Level;
		eILSMSGPlayer eSecond = eFirst == eILSMSGPlayer.Grade ? eILSMSGPlayer.Level : eILSMSGPlayer.Grade;
		CPlayer[] aPlayer = m_cPlayerList.cPlayer;
		m_listSorted = Enumerable.Range(0, m_cPlayerList.nCount).Where(i => IsShown(aPlayer[i]))
			.OrderBy(i => (bHigh ? -1 : 1) * Get(aPlayer[i], eFirst)).ThenBy(i => (bHigh ? -1 : 1) * Get(aPlayer[i], eSecond)).ToList();
		ILSSingleton<ILSPanelManager>.inst.ReserveUpdateCard();
	}
}
