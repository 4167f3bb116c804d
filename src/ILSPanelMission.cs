/*
 * Shows the mission screen with daily, achievement and tutorial tabs: a badge on each tab for
 * rewards to collect, and a list of the current tab's missions. Panel init requests the player's
 * mission list, and a tab click requests that tab's list. SetMissionListAll and SetMissionList
 * pass data to OnSetList, which walks the server entries, looks each mission up in the data
 * manager and hands it to SetMissionData for the current tab. OnClickReward sends a claim, and
 * OnSuccessReward sets m_bJustPropertyChanged so the next list updates existing items in place.
 * When no tab badge remains, the club's mission alarm is updated.
 */
using UnityEngine;

public class ILSPanelMission : ILSPanel
{
    /// <summary>
    /// The order matches the m_tabIcon indices and the tab index given to OnClickTab; Num is the
    /// tab count.
    /// </summary>
    public enum eTab
    {
        Daily = 0,
        Achieve,
        Tutorial,
        Num
    }

    public ILSCtrlItemMission m_pfItem;
    public ILSCtrlList m_ctrlView;
    public ILSCtrlTabButton m_tabTutorial;
    public GameObject[] m_tabIcon;

    /// <summary>
    /// Set by OnSuccessReward. It makes the next OnSetList update existing items instead of
    /// clearing the list, and it is cleared at the end of every OnSetList.
    /// </summary>
    bool m_bJustPropertyChanged = false;
    public eTab m_eCurTab;

    protected override void Awake()
    {
        base.Awake();
        // The prefab is only the template passed to AddItem, so it is hidden itself.
        m_pfItem.gameObject.SetActive(false);
        m_eCurTab = eTab.Daily;
    }

    /// <summary>
    /// First pass only updates badges for all three tabs; second pass builds the current tab's
    /// items.
    /// </summary>
    public void SetMissionListAll(object cDailyList, object cAchieveList, object cTutorialList)
    {
        // The first pass runs with bCheck true, which also clears m_bJustPropertyChanged, so the
        // second pass always rebuilds the list.
        OnSetList(true, cDailyList, cAchieveList, cTutorialList);
        OnSetList(false, cDailyList, cAchieveList, cTutorialList);
    }

    public void SetMissionList(object cMission)
    {
        object cDailyList = null;
        object cAchieveList = null;
        object cTutorialList = null;
        // Only the list type matching the current tab is accepted, and a reply for another tab is
        // dropped. The other two arguments stay null, since OnSetList with bCheck false reads only
        // the current tab's list.
        if (m_eCurTab == eTab.Achieve)
        {
            if (!(cMission is CMissionList)) return;
            cAchieveList = cMission;
        }
        else if (m_eCurTab == eTab.Daily)
        {
            if (!(cMission is CMissionDailyList)) return;
            cDailyList = cMission;
        }
        else if (m_eCurTab == eTab.Tutorial)
        {
            if (!(cMission is CMissionTutorialList)) return;
            cTutorialList = cMission;
        }

        OnSetList(false, cDailyList, cAchieveList, cTutorialList);
    }

    void SetMissionData(sDataMission data, int iCount, bool bComplete)
    {
        eTab curTab = eTab.Daily;
        // The type comes from the thousands digit: iID 3005 gives 3005 / 1000 - 1 = 2, which is
        // then compared with eILSMissionType. Anything that is neither achievement nor tutorial
        // counts as daily.
        int iType = (data.iID / 1000 - 1);
        if (iType == (int)eILSMissionType.Type_Achieve || iType == (int)eILSMissionType.Type_Achieve2
            || iType == (int)eILSMissionType.Type_History)
        {
            curTab = eTab.Achieve;
        }
        else if (iType == (int)eILSMissionType.Type_Tutorial)
        {
            curTab = eTab.Tutorial;
        }

        // Missions for another tab are ignored, so only the current tab gets items.
        if (curTab != m_eCurTab)
        {
            return;
        }

        if (m_bJustPropertyChanged == false)
        {
            GameObject newItem = m_ctrlView.AddItem(m_pfItem.gameObject);
            newItem.name = string.Format("{0}", data.iID);

            ILSCtrlItemMission ctrlItem = newItem.gameObject.GetComponent<ILSCtrlItemMission>();
            ctrlItem.SetData(data, iCount, bComplete);

            UIDragScrollView cScrollView = newItem.gameObject.GetComponent<UIDragScrollView>();
            cScrollView.scrollView = m_ctrlView.GetGridRoot().parent.gameObject.GetComponent<UIScrollView>();

            // Finished daily and tutorial missions are hidden, while completed achievements stay
            // visible.
            if (curTab != eTab.Achieve)
            {
                newItem.gameObject.SetActive(!bComplete);
            }
        }
        else
        {
            // Looks up the existing item by mission ID, the same ID given as its name when it was
            // added.
            GameObject cListItem = m_ctrlView.GetListItem(data.iID);
            if (curTab != eTab.Achieve)
            {
                ILSCtrlItemMission ctrlTabItem = cListItem.gameObject.GetComponent<ILSCtrlItemMission>();
                ctrlTabItem.SetData(data, iCount, bComplete);

                cListItem.gameObject.SetActive(!bComplete);
            }
            else
            {
                // An achievement chain shows iCompleteID + 1, so after a claim the shown ID moves
                // up by one. The item still under the previous ID is reused and renamed; for
                // example, item 3101 becomes 3102.
                if (cListItem == null)
                {
                    cListItem = m_ctrlView.GetListItem(data.iID - 1);
                    if (cListItem)
                    {
                        cListItem.name = string.Format("{0}", data.iID);
                    }
                }

                if (cListItem)
                {
                    ILSCtrlItemMission ctrlTabItem = cListItem.gameObject.GetComponent<ILSCtrlItemMission>();
                    ctrlTabItem.SetData(data, iCount, bComplete);
                }
            }
        }
    }

    void OnSetList(bool bCheck, object cDailyList, object cAchieveList, object cTutorialList)
    {
        // The list is cleared only for a rebuild; a bCheck pass or an in-place update keeps the
        // items.
        if ((bCheck == false) && (m_bJustPropertyChanged == false))
        {
            m_ctrlView.DeleteAllItem();
        }

        // With bCheck true, every tab is processed to set its badge, so all three lists are cast
        // and read. Otherwise only the current tab is processed.
        if (m_eCurTab == eTab.Daily || bCheck == true)
        {
            CMissionDailyList cMissionDailyList = (CMissionDailyList)cDailyList;

            int nTotalCount = 0;
            int nCompleteCount = 0;

            bool bDailyReward = false;
            for (int i = 0; i < cMissionDailyList.nCount; i++)
            {
                string[] param = cMissionDailyList.cMissionDaily[i].param;
                int iID = System.Convert.ToInt32(param[(int)eCMParam.CMParam_MissionID]);
                int iCount = System.Convert.ToInt32(param[(int)eCMParam.CMParam_MissionCount]);
                bool bComplete = System.Convert.ToInt32(param[(int)eCMParam.CMParam_State]) == 0 ? false : true;

                sDataMission data = ILSSingleton<ILSDataManager>.inst.GetMission(iID);
                // The badge shows when a mission has reached its target count but is not yet
                // marked complete.
                if(data.iCount <= iCount)
                {
                    bDailyReward = bComplete ? bDailyReward : true;
                }

                if (data.iID != 0)
                {
                    nTotalCount++;

                    if (bCheck == false)
                    {
                        SetMissionData(data, iCount, bComplete);
                    }

                    if (bComplete)
                    {
                        nCompleteCount++;
                    }
                }

            }

            // The achievement fires when every counted mission is complete; with no valid
            // missions, both counts are 0, so it fires too.
            if (nTotalCount == nCompleteCount)
            {
                ILSSingleton<ILSGPGSManager>.inst.AchievementComplete(eILSGPGSAchievement.Achievement11);
            }

            m_tabIcon[(int)eTab.Daily].gameObject.SetActive(bDailyReward);
        }

        if (m_eCurTab == eTab.Achieve || bCheck == true)
        {
            CMissionList cMissionList = (CMissionList)cAchieveList;
            bool bAchieveReward = false;

            for (int i = 0; i < cMissionList.nCount; i++)
            {
                string[] param = cMissionList.cMission[i].param;
                int iMission = System.Convert.ToInt32(param[(int)eCMParam.CMParam_MissionID]);
                // This is the start of the mission's group of 100; for example, 3117 gives 3100.
                // It is used as the first mission when nothing in the group is complete yet.
                int iMissionIDStart = (iMission / 100) * 100;

                int iMissionCount = System.Convert.ToInt32(param[(int)eCMParam.CMParam_TargetCount]);
                int iCompleteID = System.Convert.ToInt32(param[(int)eCMParam.CMParam_CompleteMissionID]);
                // When the completed ID differs from the mission ID, the next mission (the
                // completed ID + 1, or the group start) is shown as open. Otherwise the completed
                // mission itself is shown as done.
                if (iCompleteID != iMission)
                {
                    int iNextMission = iCompleteID + 1;
                    if (iCompleteID == 0)
                    {
                        iNextMission = iMissionIDStart;
                    }

                    sDataMission data = ILSSingleton<ILSDataManager>.inst.GetMission(iNextMission);

                    if (data.iID != 0 && bCheck == false)
                    {
                        SetMissionData(data, iMissionCount, false);
                    }

                    // The badge lights when the server's target count reaches the next mission's
                    // required count.
                    if (data.iCount <= iMissionCount)
                    {
                        bAchieveReward = true;
                    }
                }
                else
                {
                    sDataMission data = ILSSingleton<ILSDataManager>.inst.GetMission(iCompleteID);
                    if (data.iID != 0 && bCheck == false)
                    {
                        SetMissionData(data, iMissionCount, true);
                    }
                }
            }

            m_tabIcon[(int)eTab.Achieve].gameObject.SetActive(bAchieveReward);
        }

        if (m_eCurTab == eTab.Tutorial || bCheck == true)
        {
            CMissionTutorialList cMissionTutorialList = (CMissionTutorialList)cTutorialList;

            int nTotalCount = 0;
            int nCompleteCount = 0;
            bool bTutorialReward = false;

            for (int i = 0; i < cMissionTutorialList.nCount; i++)
            {
                string[] param = cMissionTutorialList.cMissionTutorial[i].param;
                int iMission = System.Convert.ToInt32(param[(int)eCMParam.CMParam_MissionID]);
                int iCount = System.Convert.ToInt32(param[(int)eCMParam.CMParam_MissionCount]);
                bool bComplete = System.Convert.ToInt32(param[(int)eCMParam.CMParam_State]) == 0 ? false : true;
                // A tutorial counts as claimable when its count is 1 and it is not yet complete.
                if (iCount == 1 && !bComplete)
                {
                    bTutorialReward = true;
                }

                sDataMission data = ILSSingleton<ILSDataManager>.inst.GetMission(iMission);

                if (data.iID != 0)
                {
                    nTotalCount++;

                    if (bCheck == false)
                    {
                        SetMissionData(data, iCount, bComplete);
                    }

                    if (bComplete)
                    {
                        nCompleteCount++;
                    }
                }
            }

            if (nTotalCount == nCompleteCount)
            {
                ILSSingleton<ILSGPGSManager>.inst.AchievementComplete(eILSGPGSAchievement.Achievement10);
            }

            m_tabIcon[(int)eTab.Tutorial].gameObject.SetActive(bTutorialReward);

            // The tutorial tab button is disabled once every counted tutorial is complete.
            m_tabTutorial.SetEnable((nTotalCount == nCompleteCount) ? false : true);
        }

        // In-place updates only refresh the items, while a rebuild needs the grid laid out again.
        if (m_bJustPropertyChanged == true)
        {
            m_ctrlView.RefreshAllItem();
        }
        else
        {
            ILoveSoccer.ILSGridController.ArrangeGrid(m_ctrlView.m_grid, true);
        }

        m_bJustPropertyChanged = false;

        bool bCompleteReceive = true;
        // Any active tab badge keeps the alarm; only when all three are off is the mission alarm
        // updated.
        for (int i = 0; i < (int)eTab.Num; i++)
        {
            bCompleteReceive = m_tabIcon[i].gameObject.active ? false : bCompleteReceive;
        }

        if (bCompleteReceive)
        {
            ILSSingleton<ILSClubManager>.inst.UpdateMyAlarm(eILSMSGMyClubAlarm.Mission);
        }
    }

    protected override void OnUpdatePanel()
    {
        if (m_bInit)
        {
            // Each init returns to the daily tab and resets the toggles before requesting the
            // player's missions.
            m_eCurTab = eTab.Daily;
            InitToggle();
            ILSSingleton<ILSWebServer>.inst.RequestWebServerMyMissionList();
            m_bInit = false;
        }
    }

    void OnClickTab(int idx)
    {
        // The tab is set before the request, so SetMissionList accepts the matching reply type.
        m_eCurTab = (eTab)idx;

        if (idx == (int)eTab.Daily)
        {
            ILSSingleton<ILSWebServer>.inst.RequestWebServerMissionDailyList();
        }
        else if (idx == (int)eTab.Achieve)
        {
            ILSSingleton<ILSWebServer>.inst.RequestWebServerMissionList();
        }
        else if (idx == (int)eTab.Tutorial)
        {
            ILSSingleton<ILSWebServer>.inst.RequestWebServerMissionTutorialList();
        }
    }

    void OnClickReward(int idx)
    {
        eTab curTab = eTab.Daily;
        // Uses the same ID-to-tab mapping as SetMissionData, so the claim goes to that mission's
        // tab request.
        int iType = (idx / 1000 - 1);
        if (iType == (int)eILSMissionType.Type_Achieve || iType == (int)eILSMissionType.Type_Achieve2
            || iType == (int)eILSMissionType.Type_History)
        {
            curTab = eTab.Achieve;
        }
        else if (iType == (int)eILSMissionType.Type_Tutorial)
        {
            curTab = eTab.Tutorial;
        }

        Debug.Log(string.Format("{0}", iType));
        if (curTab == eTab.Daily)
        {
            ILSSingleton<ILSWebServer>.inst.RequestWebServerMissionDailyComplete(idx);
        }
        else if (curTab == eTab.Achieve)
        {
            ILSSingleton<ILSWebServer>.inst.RequestWebServerMissionComplete(idx);
        }
        else if (curTab == eTab.Tutorial)
        {
            ILSSingleton<ILSWebServer>.inst.RequestWebServerMissionTutorialComplete(idx);
        }
    }

    public void OnSuccessReward(int iResult)
    {
        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetClientMessage("receiveMail"));
        // The list that arrives next then updates the existing items instead of rebuilding them.
        m_bJustPropertyChanged = true;
    }
}
