/*
 * Fills the home-screen world ranking summary from positional string params. It shows the rank,
 * the matches left out of 15 and the point change since the previous value, then toggles the
 * new-season marker against the shortcut button and stores the lock flag.
 */
using UnityEngine;
using System;

public class ILSCtrlDisplayWorldRankingInfo : ILSCtrl
{
    public UILabel m_lblRank;
    public UILabel m_lblPoint;
    public UILabel m_lblMatchCount;

    public Transform m_newSeason;
    public Transform m_btnShotcut;

    public void SetData(CHomeWorldRankingInfo info)
    {
        int year = Convert.ToInt32(info.param[0]);
        int round = Convert.ToInt32(info.param[1]);
        int point = Convert.ToInt32(info.param[4]);
        int rank = Convert.ToInt32(info.param[5]);
        int matchCount = Convert.ToInt32(info.param[9]);
        int prevPoint = Convert.ToInt32(info.param[10]);

        // New 시즌 여부
        bool isLocked = Convert.ToInt32(info.param[2]) == 0 ? false : true;

        // MatchCount
        int matchCountLeft = 15 - matchCount;
        // For example, 9 matches leaves 6, and 20 is clamped to 0.
        if (matchCountLeft < 0)
            matchCountLeft = 0;

        // With no previous value the baseline is 1000, so 1030 points shows +30.
        if (prevPoint == 0)
            prevPoint = 1000;

        int pointChange = point - prevPoint;

        m_lblRank.text = (rank == 0) ? "-" : info.param[5];
        m_lblMatchCount.text = string.Format("[FFA800]{0}[-]/{1}", matchCountLeft, 15);
        // A negative change gets a blue ▼ followed by the signed number, such as -20P; zero or
        // positive gets a red ▲.
        m_lblPoint.text = string.Format("[00a2ff]{0}P[-] ({1}{2}P)", point, (pointChange) < 0 ? "[00c0ff]▼[-]" : "[f13d3d]▲[-]", pointChange);

        m_newSeason.gameObject.SetActive(isLocked ? true : false);
        m_btnShotcut.gameObject.SetActive(isLocked ? false : true);
        ILSSingleton<ILSClubManager>.inst.SetWorldRankingLock(isLocked);
    }
}
