/*
 * Fills the home-screen league summary from a server record whose param entries are strings read
 * by position. It shows the league name for the previous result, the rank, and the matches
 * remaining out of 8 together with a win/draw/lose string. Then it toggles between the new-season
 * marker and the shortcut button and stores the lock and not-yet flags on the club manager.
 */
using UnityEngine;
using System;

public class ILSCtrlDisplayDSLeagueInfo : ILSCtrl
{
    public UILabel m_lblTitle;
    public UILabel m_lblRank;
    public UILabel m_lblMatchCount;

    public Transform m_newSeason;
    public Transform m_btnShotcut;

    public void SetData(CHomeDreamLeagueInfo info)
    {
        // Every param read here must be numeric text, or Convert.ToInt32 throws; the record needs
        // at least 11 entries.
        int leagueID = Convert.ToInt32(info.param[0]);
        int matchNum = Convert.ToInt32(info.param[1]);
        int prevResult = Convert.ToInt32(info.param[3]);
        int leagueNo = Convert.ToInt32(info.param[4]);
        int leagueRank = Convert.ToInt32(info.param[5]);
        int win = Convert.ToInt32(info.param[6]);
        int draw = Convert.ToInt32(info.param[7]);
        int lose = Convert.ToInt32(info.param[8]);
        int matchCount = Convert.ToInt32(info.param[9]);
        int lastParam = Convert.ToInt32(info.param[10]);

        // For example, 5 matches played leaves 3, and 10 played is clamped to 0.
        int matchremain = 8 - matchCount;
        if (matchremain < 0)
            matchremain = 0;

        // New 시즌 여부
        bool isLocked = Convert.ToInt32(info.param[2]) == 0 ? false : true;

        m_lblTitle.text = ILSSingleton<ILSDataManager>.inst.GetString("leaguename", prevResult);
        // A nonzero rank is shown as the raw param text rather than the parsed number.
        m_lblRank.text = (leagueRank == 0) ? "-" : info.param[5];
        m_lblMatchCount.text = string.Format("[FFA800]{0}[-]/{1} ({2})", matchremain, 8, string.Format(ILSSingleton<ILSDataManager>.inst.GetString("league", "result"), win, draw, lose));

        m_newSeason.gameObject.SetActive(isLocked ? true : false);
        m_btnShotcut.gameObject.SetActive(isLocked ? false : true);
        ILSSingleton<ILSClubManager>.inst.SetDreamLeagueLock(isLocked);
        // A previous result of 0 marks the league as not yet played.
        ILSSingleton<ILSClubManager>.inst.SetDreamLeagueNotYet((prevResult == 0 ? true : false));
    }
}
