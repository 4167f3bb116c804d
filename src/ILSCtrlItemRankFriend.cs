/*
 * Shows one club row in a ranking list, with three SetData overloads for world-ranking, event and
 * challenge records. Each overload reads club ID, name, nation, level, emblem, rank and score from
 * different positions in the record's string param array. Convert.ToInt32 throws on non-numeric
 * text. In all three overloads the rank label turns red and the check mark shows only when the
 * row's club ID equals the player's own club ID.
 */
using ILoveSoccer;
using System;
using UnityEngine;

public class ILSCtrlItemRankFriend : ILSCtrl
{
    public ILSCtrlEmblem m_ctrlEmblem; // 엠블럼
    public UILabel m_lblClubName; // 팀이름
    public UILabel m_lblRank; // 순위
    public UILabel m_lblScore; // 점수
    public UILabel m_lblGoal; // 득점
    public UILabel m_lblLost; // 실점
    public UILabel m_lblLevel; // 레벨
    public UILabel m_lblNation; // 국가
    public UISprite m_sprCheckMark; // 랭킹 정보 보여줄때 사용하는 체크마크

	/// <summary>
	/// Trophy markers for ranks 1 to 3; SetData indexes the first three, so the array needs at
	/// least three entries.
	/// </summary>
	public Transform[] m_trmTropy;

    public void SetData(CWorldRankingRanker data)
    {
        int iIndex = 0;
        iIndex = Convert.ToInt32(data.param[0]);

	    int iRank = Convert.ToInt32(data.param[11]);

	    int iRankingPoint = Convert.ToInt32(data.param[5]);

        int iEmblem = Convert.ToInt32(data.param[4]);

        m_lblLevel.text = string.Format("[030303]Lv.[-]{0}", data.param[3]);

        string szNation = ILSGlobal.ParseClubNation(data.param[2]);
        m_lblNation.text = ILSSingleton<ILSDataManager>.inst.GetNationCode(szNation).szName;

        m_lblClubName.text = data.param[1];
        m_szItemName = m_lblClubName.text;
        m_ctrlEmblem.SetEmblem(System.Convert.ToInt32(data.param[4]));

	    // A rank of 0 in param[12] is drawn as "-"; any other value shows the raw text.
	    int iWhat = Convert.ToInt32(data.param[12]);
	    m_lblRank.text = iWhat == 0? "-":data.param[12];
        m_lblRank.color = ILSSingleton<ILSClubManager>.inst.GetMyClubID() != iIndex ? new Color(1, 1, 1) : new Color(1, 0, 0);

		// All three trophies are hidden first so a reused row does not keep an earlier rank's
		// trophy; then rank 2, for example, turns on m_trmTropy[1].
		for (int i = 0; i < 3; i++)
		{
			m_trmTropy[i].gameObject.SetActive(false);
		}

		if (iWhat <= 3 && iWhat > 0)
		{
			m_trmTropy[iWhat - 1].gameObject.SetActive(true);
		}

        m_lblScore.text = string.Format("{0}P", iRankingPoint);
        m_lblGoal.text = string.Format("{0}", data.param[9]);
        m_lblLost.text = string.Format("{0}", data.param[10]);
        m_sprCheckMark.alpha = ILSSingleton<ILSClubManager>.inst.GetMyClubID() != iIndex ? 0.0f : 1.0f;
    }

    public void SetData(CEventRanker data)
    {
        int iIndex = Convert.ToInt32(data.param[2]);
        int iGold = Convert.ToInt32(data.param[1]);

        m_lblLevel.text = string.Format("[030303]Lv.[-]{0}", data.param[5]);

        string szNation = ILSGlobal.ParseClubNation(data.param[4]);
        m_lblNation.text = ILSSingleton<ILSDataManager>.inst.GetNationCode(szNation).szName;

        m_lblClubName.text = data.param[3];
        m_szItemName = m_lblClubName.text;
        m_ctrlEmblem.SetEmblem(Convert.ToInt32(data.param[6]));

        m_lblRank.text = data.param[0];
        m_lblRank.color = ILSSingleton<ILSClubManager>.inst.GetMyClubID() != iIndex ? new Color(1, 1, 1) : new Color(1, 0, 0);

        // The event score gets a "P" suffix, such as "1500P".
        m_lblScore.text = string.Format("{0}P", iGold);
        m_sprCheckMark.alpha = ILSSingleton<ILSClubManager>.inst.GetMyClubID() != iIndex ? 0.0f : 1.0f;
    }

    public void SetData(CChallengeRanker data)
    {
        int iIndex = Convert.ToInt32(data.param[2]);
        int iScore = Convert.ToInt32(data.param[7]);

        m_lblLevel.text = string.Format("[030303]Lv.[-]{0}", data.param[5]);

        string szNation = ILSGlobal.ParseClubNation(data.param[4]);
        m_lblNation.text = ILSSingleton<ILSDataManager>.inst.GetNationCode(szNation).szName;

        m_lblClubName.text = data.param[3];
        m_szItemName = m_lblClubName.text;
        m_ctrlEmblem.SetEmblem(Convert.ToInt32(data.param[8]));

        m_lblRank.text = data.param[6];
        m_lblRank.color = ILSSingleton<ILSClubManager>.inst.GetMyClubID() != iIndex ? new Color(1, 1, 1) : new Color(1, 0, 0);

        // The challenge score is the number from param[7] followed by the localized "winShot"
        // label.
        m_lblScore.text = string.Format("{0}{1}", iScore, ILSSingleton<ILSDataManager>.inst.GetString("label", "winShot"));
        m_sprCheckMark.alpha = ILSSingleton<ILSClubManager>.inst.GetMyClubID() != iIndex ? 0.0f : 1.0f;
    }
}
