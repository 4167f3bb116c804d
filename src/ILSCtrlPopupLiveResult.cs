using UnityEngine;

/// <summary>
/// Opened at full time while the result requests are out; each reply fills its part: the score, the
/// club's and the players' experience (taken into my club), the three rewards. Next, shown once the
/// rewards are in, goes on to the reward screen.
/// </summary>
public class ILSCtrlPopupLiveResult : ILSCtrlPopupBase
{
	public UILabel m_lblHome;
	public UILabel m_lblAway;
	public UILabel m_lblScore;
	public UILabel m_lblClubExp;
	public UILabel m_lblPlayerExp;
	public UILabel[] m_lblReward;
	public GameObject m_objNext;

	protected override void OnEnable()
	{
		base.OnEnable();
		m_objNext.SetActive(false);
		ILSCtrlManager.inst.SetCollider(gameObject);
	}

	public void OnSetMatchResult(int nParam)
	{
		ILSDataManager.inst.DeleteCurrentMatchFile();
		string[] p = ILSLiveManager.cMatchResultList.cMatchResult[0].param;
		m_lblHome.text = p[(int)eILSMSGMatchResult.HomeClubName];
		m_lblAway.text = p[(int)eILSMSGMatchResult.AwayClubName];
		m_lblScore.text = string.Format("{0} : {1}", p[(int)eILSMSGMatchResult.HomeScore], p[(int)eILSMSGMatchResult.AwayScore]);
	}

	public void OnSetMatchClubExp(CClubInfo cClubInfo, CMatchExp cMatchExp)
	{
		ILSClubManager.inst.ReplaceMyClub(cClubInfo);
		m_lblClubExp.text = string.Format("Lv.{0}  +{1} EXP", ILSClubManager.inst.GetClubLevel(), cMatchExp.param[(int)eILSMSGMatchExp.ClubExp]);
	}

	public void OnSetMatchPlayerExp(CPlayerList cPlayerList, CMatchExp cMatchExp)
	{
		m_lblPlayerExp.text = string.Format("+{0} EXP", cMatchExp.param[(int)eILSMSGMatchExp.PlayerExp]);
		ILSClubManager.inst.UpdateMyPlayerList(cPlayerList);
	}

	// Each reward is item, type, count, param from RewardItem0 on.
	public void OnSetMatchRewardList()
	{
		string[] p = ILSLiveManager.cMatchResultList.cMatchResult[0].param;
		for (int i = 0; i < m_lblReward.Length; ++i)
		{
			int iField = (int)eILSMSGMatchResult.RewardItem0 + i * 4;
			m_lblReward[i].text = string.Format("{0} x{1}", ILSDataManager.inst.GetString("item", ILSDataManager.inst.GetItem(System.Convert.ToInt32(p[iField])).szKeyName), p[iField + 2]);
		}
		m_objNext.SetActive(true);
	}

	void OnClickNext()
	{
		OnClickExit();
		ILSPanelManager.inst.SetCurPanel(eILSPanel.LiveReward);
	}
}
