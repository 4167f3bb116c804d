/*
 * Fills the home-screen challenge summary from positional string params. It shows the record, the
 * current and maximum counts, and the ranking with arrows that compare against the previous
 * season, then toggles the new-season marker against the shortcut button and stores the lock flag.
 */
using UnityEngine;
using System;

public class ILSCtrlDisplayInfinityInfo : ILSCtrl
{
    public UILabel m_lblRank;
    public UILabel m_lblRecord;
    public UILabel m_lblRanking;

    public Transform m_newSeason;
    public Transform m_btnShotcut;

    public void SetData(CHomeChallengeInfo info)
    {
        // New 시즌 여부
        bool isLocked = Convert.ToInt32(info.param[2]) == 0 ? false : true;
        int curCount = Convert.ToInt32(info.param[6]);
        int maxCount = Convert.ToInt32(info.param[7]);
        int raking = Convert.ToInt32(info.param[4]);
        int rakingRecord = Convert.ToInt32(info.param[5]);
        int prevRanking = Convert.ToInt32(info.param[8]);
        int prevRankingRecord = Convert.ToInt32(info.param[9]);

        // A previous value of 0 becomes 100000. For example, rank 50 with no previous rank tests
        // 50 > 100000, which is false, so it shows a red ▲.
        prevRanking = prevRanking == 0 ? 100000: prevRanking;
        prevRankingRecord = prevRankingRecord == 0 ? 100000: prevRankingRecord;

        m_lblRank.text = (rakingRecord == 0) ? "-" : info.param[5];
        m_lblRecord.text = string.Format("[FFA800]{0}[-]/[00a2ff]{1}[-]", curCount, maxCount);
        // {2} is the arrow in front of the rank and {3} the arrow in front of the record. A larger
        // number than before gets a blue ▼; an equal or smaller one gets a red ▲.
        m_lblRanking.text = string.Format("{2}{0}/{3}{1} ", raking, rakingRecord, (raking > prevRanking) ? "[00c0ff]▼[-]" : "[f13d3d]▲[-]", (rakingRecord > prevRankingRecord) ? "[00c0ff]▼[-]" : "[f13d3d]▲[-]");

        m_newSeason.gameObject.SetActive(isLocked ? true : false);
        m_btnShotcut.gameObject.SetActive(isLocked ? false : true);
        ILSSingleton<ILSClubManager>.inst.SetChallengeLock(isLocked);
    }
}
