/*
 * Shows the world-ranking league screen (season title, remaining count, point total, league table,
 * ranker list and history) and starts a ranked match. Enabling the panel asks the web server for
 * league info and history and hides both action buttons until SetLeagueInfo decides which one to
 * show. SetLeagueInfo then requests the ranker list for the current sort, which SetList casts to
 * CWorldRankingRankerList and rebuilds as list items. Starting a match goes through a confirm
 * popup with handle 0. OnPopupOK then checks match and condition points, offers item use through
 * handles 1 and 2, and finally opens the opponent search. m_sortPos is shared by the sort buttons,
 * the ranker request and SetList.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;

public class ILSPanelMatchRanking : ILSPanel
{
    public UILabel m_lblTitle;
    public ILSCtrlList m_ctrlView;
    public ILSCtrlItemRankFriend m_pfItem;
    public UILabel m_lblLeageCount;
    public UILabel m_lblLeagePoint;
    public UILabel m_lblLeageGoals;
    public ILSCtrlLeagueInfo m_ctrlLeague;
    public UIImageButton m_btnStart;
    public UIImageButton m_btnJoin;
    public ILSCtrlLeaugeHistory m_ctrlHistory;

    /// <summary>
    /// Current ranker sort. It starts at 0 and selects both the server request and which branch of
    /// SetList builds the list; SetList has branches for 0 and 1.
    /// </summary>
    int m_sortPos;

    protected override void OnEnable()
    {
        base.OnEnable();

        ILSSingleton<ILSWebServer>.inst.RequestWebServerLeagueInfo();
        ILSSingleton<ILSWebServer>.inst.RequestWebServerLeagueHistory();

        // Both buttons stay hidden until SetLeagueInfo knows the join state, so neither shows
        // before the league data is in.
        m_btnStart.gameObject.SetActive(false);
        m_btnJoin.gameObject.SetActive(false);
    }

    protected override void OnUpdatePanel()
    {
        // There is nothing to set up here beyond clearing the flag; the data requests are made in
        // OnEnable.
        if (m_bInit)
        {
            m_bInit = false;
        }

        // Checked on every panel update, so AchievementComplete is called on each update while the
        // points stay at or above 2000.
        if (ILSSingleton<ILSClubManager>.inst.GetWorldRankingPoint() >= 2000)
        {
            ILSSingleton<ILSGPGSManager>.inst.AchievementComplete(eILSGPGSAchievement.Achievement4);
        }
    }

    public void OnClickRankingSort(int index)
    {
        // A new request is sent only when the sort changes, so clicking the active sort does
        // nothing.
        if (index != m_sortPos)
        {
            m_sortPos = index;
            ILSSingleton<ILSWebServer>.inst.RequestWebServerWorldRankingRankerList(m_sortPos);
        }
    }

    public void SetLeagueInfo(CWorldRankingInfo CWorldRankingInfo , CWorldRankingDailyList CWorldRankingInfoList)
    {
        // The info fields arrive as strings and are parsed by position: year, season, points,
        // state and the value at index 4.
        int nYear = System.Convert.ToInt32(CWorldRankingInfo.param[0]);
        int nSeason = System.Convert.ToInt32(CWorldRankingInfo.param[1]);
        int nWPoint = System.Convert.ToInt32(CWorldRankingInfo.param[2]);
        int nWState = System.Convert.ToInt32(CWorldRankingInfo.param[3]);
        int nRest = Convert.ToInt32(CWorldRankingInfo.param[4]);


        // The remaining count is 15 minus param[4], clamped at zero. For example, param[4] of 12
        // shows 3, and 20 shows 0 rather than -5.
        int nRestCount = 15 - nRest;
        if (nRestCount < 0)
        {
            nRestCount = 0;
        }

        m_lblTitle.text = string.Format("{0} {1} {2} {3}", nYear, ILSSingleton<ILSDataManager>.inst.GetString("label", "year"), nSeason, ILSSingleton<ILSDataManager>.inst.GetString("label", "season"));
        // Uses NGUI color markup: the count is drawn in one color when it is zero and in another
        // otherwise.
        m_lblLeageCount.text = string.Format("[{0}]{1}[-]", nRestCount == 0 ? "FF3300" : "FFA800", nRestCount);
        m_lblLeagePoint.text = string.Format("{0}P", ILSSingleton<ILSClubManager>.inst.GetWorldRankingPoint());

        m_ctrlLeague.SetData(CWorldRankingInfoList);

        // State 0 offers only the join button. Any other state shows the start button, enabled
        // only while the remaining count is above zero.
        if (nWState == 0)
        {
            m_btnStart.gameObject.SetActive(false);
            m_btnJoin.gameObject.SetActive(true);
        }
        else
        {
            m_btnStart.gameObject.SetActive(true);
            m_btnJoin.gameObject.SetActive(false);

            m_btnStart.isEnabled = nRestCount > 0 ? true : false;
        }

        // The ranker list is requested after the league data is applied, using the current
        // m_sortPos.
        ILSSingleton<ILSWebServer>.inst.RequestWebServerWorldRankingRankerList(m_sortPos);
    }

    public override void SetList(object objList)
    {
        CWorldRankingRankerList cMatchRankerList = (CWorldRankingRankerList)objList;

        // Sort 0 puts players with a positive goal difference and at least one played match first,
        // ordered from the highest goal difference to the lowest. Players with no wins, draws or
        // losses follow in server order. For example, goal differences 5 and 9 at indices 0 and 2,
        // plus an unplayed entry at 3, give the order 2, 0, 3.
        if (m_sortPos == 0)
        {
            // Keyed by list index, so each ranker can be looked up again after the entries are
            // sorted by value.
            Dictionary<int, int> dictRanker = new Dictionary<int, int>();
            for (int i = 0; i < cMatchRankerList.nCount; ++i)
            {
                CWorldRankingRanker cMatchRanker = cMatchRankerList.cWorldRankingRanker[i];
                int nMatchWin = Convert.ToInt32(cMatchRanker.param[6]);
                int nMatchDraw = Convert.ToInt32(cMatchRanker.param[7]);
                int nMatchLose = Convert.ToInt32(cMatchRanker.param[8]);
                int nGoalDif = Convert.ToInt32(cMatchRanker.param[5]);

                if (nGoalDif > 0)
                {
                    if (nMatchWin > 0 || nMatchDraw > 0 || nMatchLose > 0)
                    {
                        dictRanker.Add(i, nGoalDif);
                    }
                }
            }

            List<int> arrRanking = new List<int>();
            foreach (var item in dictRanker.OrderByDescending(item => item.Value))
            {
                arrRanking.Add(item.Key);
            }

            for (int i = 0; i < cMatchRankerList.nCount; ++i)
            {
                CWorldRankingRanker cMatchRanker = cMatchRankerList.cWorldRankingRanker[i];
                int nMatchWin = Convert.ToInt32(cMatchRanker.param[6]);
                int nMatchDraw = Convert.ToInt32(cMatchRanker.param[7]);
                int nMatchLose = Convert.ToInt32(cMatchRanker.param[8]);
                if (nMatchWin == 0 && nMatchDraw == 0 && nMatchLose == 0)
                {
                    arrRanking.Add(i);
                }
            }

            // The list is cleared and rebuilt between BeginAdd and EndAdd, and each item is named
            // after param[0] of its ranker.
            m_ctrlView.DeleteAllItem();
            m_ctrlView.BeginAdd();
            for (int i = 0; i < arrRanking.Count; ++i)
            {
                CWorldRankingRanker mr = cMatchRankerList.cWorldRankingRanker[arrRanking[i]];

                GameObject newItem = m_ctrlView.Adding(m_pfItem.gameObject);
                newItem.name = mr.param[0];

                ILSCtrlItemRankFriend ctrlItem = newItem.gameObject.GetComponent<ILSCtrlItemRankFriend>();
                ctrlItem.SetData(mr);
            }
            m_ctrlView.EndAdd();
        }
        else if (m_sortPos == 1)
        {
            m_ctrlView.DeleteAllItem();
            m_ctrlView.BeginAdd();

            // Sort 1 keeps server order. When the own club ID matches an entry that is not the
            // last one, the final entry is left out. For example, 11 entries with the own club at
            // index 3 show indices 0 to 9; if the own club is last, all entries show.
            bool bMySkip = false;

            for (int i = 0; i < cMatchRankerList.nCount; ++i)
            {
                CWorldRankingRanker mr = cMatchRankerList.cWorldRankingRanker[i];

                if (ILSSingleton<ILSClubManager>.inst.GetMyClubID() == System.Convert.ToInt32(mr.param[0]))
                {
                    if (i != cMatchRankerList.nCount - 1)
                    {
                        bMySkip = true;
                    }
                }

                if (bMySkip == true && i == cMatchRankerList.nCount - 1)
                {
                    continue;
                }

                GameObject newItem = m_ctrlView.Adding(m_pfItem.gameObject);
                newItem.name = mr.param[0];

                ILSCtrlItemRankFriend ctrlItem = newItem.gameObject.GetComponent<ILSCtrlItemRankFriend>();
                ctrlItem.SetData(mr);
            }

            m_ctrlView.EndAdd();
        }

        // Lays out the grid again after the items have been added.
        ILoveSoccer.ILSGridController.ArrangeGrid(m_ctrlView.m_grid, true);
    }

    public void SetOpponentTeam(CMatchAddStatsList cAddStatsList, CClubInfo cClubInfo, CPlayerList cPlayerList)
    {
        // The live match runs as a coroutine on this panel's MonoBehaviour, so Unity stops it if
        // this object is deactivated or destroyed.
        StartCoroutine(ILSSingleton<ILSLiveManager>.inst.BeginLiveMode(eILSMatchType.WorldRanking, cAddStatsList, cClubInfo, cPlayerList));
    }

    void OnClickStart()
    {
        // Handle 0 is the start request answered in OnPopupOK. Both format arguments are 10,
        // matching the point thresholds checked there.
        ILSSingleton<ILSCtrlManager>.inst.ActivePopup(0, gameObject, ePopupType.Confirm, string.Format(ILSSingleton<ILSDataManager>.inst.GetPopupMessage("startMatch"), 10, 10));
    }

    void OnClickReward()
    {
        ILSCtrlPopupLeaugeReward cPopupLeaguePoint = (ILSCtrlPopupLeaugeReward)ILSSingleton<ILSCtrlManager>.inst.GetCtrl(eCtrl.PopupLeagueReward);
        cPopupLeaguePoint.SetPopup(ILSSingleton<ILSClubManager>.inst.GetWorldRankingPoint());
    }

    public void OnSetLeagueHistory(CMatchHistoryList cMatchHistoryList)
    {
        m_ctrlHistory.SetPopup(cMatchHistoryList);
    }

    void OnPopupOK(int Handle)
    {
        // Handle 0 tests match points first and then condition points, each needing at least 10,
        // and goes straight to the opponent search only when both suffice. A shortfall offers an
        // item if the club owns one (handles 1 and 2) or reports the shortage. Handles 1 and 2
        // only send the item-use request, while handle 3 continues to the search.
        bool nextStep = false;
        if (Handle == 0)
        {
            if (ILSSingleton<ILSClubManager>.inst.GetClubMatchPoint() < 10)
            {
                string strItemName = string.Format("[30b7e3]{0}[-]", ILSSingleton<ILSDataManager>.inst.GetString("item", "40005"));
                if (ILSSingleton<ILSClubManager>.inst.GetClubMatchPointCount() > 0)
                {
                    ILSSingleton<ILSCtrlManager>.inst.ActivePopup(1, gameObject, ePopupType.Confirm,
                        string.Format(ILSSingleton<ILSDataManager>.inst.GetPopupMessage("usingItem"), strItemName));
                }
                else
                {
                    // This popup is opened with a null target object, unlike the other handles
                    // used here.
                    ILSSingleton<ILSCtrlManager>.inst.ActivePopup(103, null, ePopupType.Confirm, ILSSingleton<ILSDataManager>.inst.GetPopupMessage("notEnoughMP"));
                }
            }
            else if (ILSSingleton<ILSClubManager>.inst.GetClubConditionPoint() < 10)
            {
                string strItemName = string.Format("[b3e330]{0}[-]", ILSSingleton<ILSDataManager>.inst.GetString("item", "40006"));
                if (ILSSingleton<ILSClubManager>.inst.GetClubConditionPointCount() > 0)
                {
                    ILSSingleton<ILSCtrlManager>.inst.ActivePopup(2, gameObject, ePopupType.Confirm,
                        string.Format(ILSSingleton<ILSDataManager>.inst.GetPopupMessage("usingItem"), strItemName));
                }
                else
                {
                    // Handle 3 lets the player go on despite low condition, because confirming it
                    // sets nextStep.
                    ILSSingleton<ILSCtrlManager>.inst.ActivePopup(3, gameObject, ePopupType.Confirm, ILSSingleton<ILSDataManager>.inst.GetPopupMessage("notEnoughCP"));
                }
            }
            else
            {
                nextStep = true;
            }
        }
        else if (Handle == 1)
        {
            ILSSingleton<ILSWebServer>.inst.RequestWebServerUsingMatchPoints();
        }
        else if (Handle == 2)
        {
            ILSSingleton<ILSWebServer>.inst.RequestWebServerUsingConditions();
        }
        else if (Handle == 3)
        {
            nextStep = true;
        }

        if (nextStep)
        {
            // The find popup is checked before use, and the tutorial mission clear is requested
            // either way.
            ILSPopupFindOpponent cfindPopup = (ILSPopupFindOpponent)ILSSingleton<ILSCtrlManager>.inst.GetCtrl(eCtrl.PopupFindOpponent);
            if (cfindPopup)
            {
                cfindPopup.StartFindGame(eILSMatchType.WorldRanking, 0);
            }

            ILSSingleton<ILSWebServer>.inst.RequestWebServerMissionTutorialClear(5016);
        }
    }

    void OnPopupCancel(int Handle)
    {
        // Declining the condition item still shows the low-condition notice with handle 3, whose
        // confirm continues to the search.
        if (Handle == 2)
        {
            ILSSingleton<ILSCtrlManager>.inst.ActivePopup(3, gameObject, ePopupType.Confirm, ILSSingleton<ILSDataManager>.inst.GetPopupMessage("notEnoughCP"));
        }
    }

    void OnClickPlayerRank()
    {
        ILSCtrlPopupPlayerRank cPopupRank = (ILSCtrlPopupPlayerRank)ILSSingleton<ILSCtrlManager>.inst.GetCtrl(eCtrl.PopupPlayerRank);
        cPopupRank.SetPopup((int)eILSPlayerRankType.Win);
    }

    void OnClickLeagueJoin()
    {
        ILSSingleton<ILSWebServer>.inst.RequestWebServerLeagueJoin();
    }
}
