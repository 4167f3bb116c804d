/*
 * Shows the A-match nation list and a ranking list, and starts an A-match against the chosen
 * nation. OnEnable sets the reward label and requests team info from the web server. SetAMatchList
 * stores the team list, builds or refreshes the nation items, restores the saved selection and
 * fills the ranking rows. OnClickSelectNation records the index in the static m_iSelectedItem and
 * shows the matching map child. The start flow runs from OnClickStart through popups to OnPopupOK.
 * SetOpponentTeam and the start path of OnPopupOK index m_cATeamInfoList with m_iSelectedItem, so
 * SetAMatchList must have run before either.
 */
using UnityEngine;

public class ILSPanelMatchAMatch : ILSPanel
{
    // ° EditorField
    public Transform trmMapRoot;
    public ILSCtrlList m_listNation;
	public GameObject m_prefNation;
    public ILSCtrlList m_ctrlView;
    public Transform m_pfItem;
    public UILabel m_lblMyLevel;
    public UILabel m_lblRewardGP;

    // ° Variable
    public static int m_iSelectedItem = 0;
    private CATeamInfoList m_cATeamInfoList;
    /// <summary>
    /// Makes the nation grid get arranged only on the first SetAMatchList call, not on later
    /// refreshes.
    /// </summary>
    private bool m_bInitPos = true;

    // ° implementation
    protected override void Awake()
    {
        // Starts with every map hidden; OnClickSelectNation later shows only the child at the
        // selected index.
        for (int i = 0; i < trmMapRoot.childCount; ++i)
            trmMapRoot.GetChild(i).gameObject.SetActive(false);
    }

    protected override void OnEnable()
    {
        base.OnEnable();
        m_lblRewardGP.text = string.Format(ILSSingleton<ILSDataManager>.inst.GetString("label", "amatchWin"), 5);
        ILSSingleton<ILSWebServer>.inst.RequestWebServerATeamInfo();
    }

    /// <summary>
    /// Reads m_cATeamInfoList, not the cATeamInfoList argument, so SetAMatchList must assign the
    /// field first. Items are named by their team-list index, so an existing item is reused and
    /// only its stage and event-timer labels are refreshed.
    /// </summary>
    void OnSetList(CATeamInfoList cATeamInfoList, CATeamRankerList cATeamRankerList, int iEventTimer, bool bEvent)
    {
        for (int i = 0; i < m_cATeamInfoList.nCount; ++i)
        {
            CATeamInfo info = m_cATeamInfoList.cATeamInfo[i];
            int nNation = System.Convert.ToInt32(info.param[0]);

            // With bEvent true only the event team (nation 99) passes, and only while iEventTimer
            // is nonzero. With bEvent false every team except 99 passes.
            if (bEvent == false)
            {
                if (nNation == 99)
                    continue;
            }
            else
            {
                if (nNation != 99 || iEventTimer == 0)
                    continue;
            }

            int nStage = System.Convert.ToInt32(info.param[1]);

            var aMatchCoach = ILSSingleton<ILSDataManager>.inst.GetAMatch_Coach(nNation);

            // Parts that never change (button parameter, checkbox ID, flag, name and grade stars)
            // are set only when the item is first created.
            GameObject obj = m_listNation.GetListItem(string.Format("{0}", i));
            if (obj == null)
            {
                obj = m_listNation.AddItem(m_prefNation);
                obj.name = string.Format("{0}", i);

                var msg = obj.GetComponent<ILoveSoccer.ILSButtonMessage>();
                // The button and the checkbox both carry the team-list index, the same value that
                // m_iSelectedItem holds.
                msg.parameter = i;

                var option = obj.GetComponent<ILSCheckboxOption>();
                option.m_iID = i;
                
                Transform trans = obj.transform.Find("sprFlag");
                var spr = trans.gameObject.GetComponent<UISprite>();
                // The flag sprite is named after the nation code; the event team gets a fixed
                // sprite instead.
                spr.spriteName = string.Format("{0}", nNation);

                if (nNation == 99) // EVENT
                {
                    spr.spriteName = string.Format("alvalin");
                }

                trans = obj.transform.Find("lblNation");
                var lbl = trans.gameObject.GetComponent<UILabel>();
                lbl.text = ILSSingleton<ILSDataManager>.inst.GetString("nation", nNation);
                if (nNation == 99) // EVENT
                {
                    lbl.text = ILSSingleton<ILSDataManager>.inst.GetString("label", "event");
                }

                trans = obj.transform.Find("lblGrade");
                var lblGrade = trans.gameObject.GetComponent<UILabel>();
                lblGrade.text = string.Empty;
                // One star per coach grade, so an iGrade of 3 gives "★★★".
                for (int j = 0; j < aMatchCoach.iGrade; ++j)
                {
                    lblGrade.text += "★";
                }
            }

            // Runs for both new and reused items, so the stage always reflects the latest data.
            Transform trans2 = obj.transform.Find("lblLevel");
            var lbl2 = trans2.gameObject.GetComponent<UILabel>();
            lbl2.text = string.Format("[d0e700]STAGE.[-]{0}", nStage);

            if (nNation == 99) // EVENT
            {
                // For the event team the grade label is overwritten with the remaining event time
                // instead of stars.
                Transform trans3 = obj.transform.Find("lblGrade");
                var lbl3 = trans3.gameObject.GetComponent<UILabel>();
                int nTimer3 = iEventTimer;

                // Example: 90061 seconds gives 1 day, leaving 3661; that gives 1 hour, leaving 61;
                // that gives 1 minute and 1 second.
                float nDay3 = nTimer3 / 86400f;
                nTimer3 = (int)(nTimer3 % 86400f);

                float nHour3 = nTimer3 / 3600f;
                nTimer3 = (int)(nTimer3 % 3600f);

                float nMin3 = nTimer3 / 60f;
                float nSec3 = nTimer3 % 60f;

                lbl3.text = string.Empty;
                // Under an hour shows minutes and seconds, under a day shows hours and minutes,
                // otherwise days and hours. For example, 125 seconds shows 2 min 5 sec.
                if ((int)nDay3 == 0 && (int)nHour3 == 0)
                {
                    lbl3.text += string.Format("{0}{1} {2}{3}", (int)nMin3, ILSSingleton<ILSDataManager>.inst.GetString("time", "min"), (int)nSec3, ILSSingleton<ILSDataManager>.inst.GetString("time", "sec"));
                }
                else if ((int)nDay3 == 0)
                {
                    lbl3.text += string.Format(ILSSingleton<ILSDataManager>.inst.GetString("remainTime", "hour"), (int)nHour3, (int)nMin3);
                }
                else
                {
                    lbl3.text += string.Format(ILSSingleton<ILSDataManager>.inst.GetString("remainTime", "day"), (int)nDay3, (int)nHour3);
                }
            }
        }
    }

    public void SetAMatchList(CATeamInfoList cATeamInfoList, CATeamRankerList cATeamRankerList, int iEventTimer)
    {
        m_cATeamInfoList = cATeamInfoList;

        // Looks for the list item of the event team (nation 99), named by its team-list index.
        GameObject goEvent = null;
        // If several teams have nation 99, the last one found wins.
        for (int i = 0; i < cATeamInfoList.nCount; ++i)
        {
            if (System.Convert.ToInt32(cATeamInfoList.cATeamInfo[i].param[0]) == 99)
                goEvent = m_listNation.GetListItem(string.Format("{0}", i));
        }

        if (goEvent != null)
        {
            // The event has expired but its item still exists, so every item is cleared and the
            // selection resets to index 0. The event pass below skips nation 99 when the timer is
            // 0, so the event item is not rebuilt.
            if (iEventTimer == 0)
            {
                m_listNation.DeleteAllItem();

                OnClickSelectNation(0);

                ILSLiveTeam.m_OpponentTeam.isAMatchEvent = false;

                ILoveSoccer.ILSGridController.ArrangeGrid(m_listNation.m_grid, true);
            }
        }

        // When items are new, the event item is added before the regular nations.
        OnSetList(cATeamInfoList, cATeamRankerList, iEventTimer, true);
        OnSetList(cATeamInfoList, cATeamRankerList, iEventTimer, false);
        
        // Restores the checkbox highlight and the visible map for the saved index. If no item
        // exists for that index, nothing is selected.
        GameObject go = m_listNation.GetListItem(m_iSelectedItem);
        if (go)
        {
            m_listNation.m_checkbox.kSelected = go;
            m_listNation.m_checkbox.kSelected.GetComponent<ILSCheckboxOption>().OnActivateCheckMark();

            OnClickSelectNation(m_iSelectedItem);
        }

        if (m_bInitPos)
        {
            ILoveSoccer.ILSGridController.ArrangeGrid(m_listNation.m_grid, true);

            m_bInitPos = false;
        }

        m_ctrlView.DeleteAllItem();

        m_ctrlView.BeginAdd();

        // Every entry except the last becomes a ranking row. The last entry only supplies the win
        // count for m_lblMyLevel; with nCount 11 there are 10 rows.
        for (int i = 0; i < cATeamRankerList.nCount; ++i)
        {
            CATeamRanker info = cATeamRankerList.cATeamRanker[i];
            if (i < cATeamRankerList.nCount - 1)
            {
                GameObject go1 = m_ctrlView.Adding(m_pfItem.gameObject);
                go1.name = info.param[0];

                // param[4] is the rank shown in lblRank. Ranks below 4 keep full-size emblems; all
                // others are scaled to 0.8.
                var param4 = System.Convert.ToInt32(info.param[4]);

                // TeamName
                var lbl1 = go1.transform.Find("lblClubName").gameObject.GetComponent<UILabel>();
                lbl1.text = info.param[1];

                // Ranking
                var lbl2 = go1.transform.Find("lblRank").gameObject.GetComponent<UILabel>();
                lbl2.text = info.param[4];

                // WinCount
                var lbl3 = go1.transform.Find("lblTobLevel").gameObject.GetComponent<UILabel>();
                lbl3.text = string.Format("{0} Win", info.param[5]);

                // NationCode
                var lbl4 = go1.transform.Find("lblNationCode").gameObject.GetComponent<UILabel>();
                // param[2] is turned into a nation key by ParseClubNation, then mapped to a
                // display name.
                string cover = ILSGlobal.ParseClubNation(info.param[2]);
                lbl4.text = ILSSingleton<ILSDataManager>.inst.GetNationCode(cover).szName;

                // TeamIcon
                var item = go1.GetComponent<ILSCtrlItemRankFriend>();
                item.m_ctrlEmblem.SetEmblem(System.Convert.ToInt32(info.param[6]));

                if (param4 < 4)
                    item.m_ctrlEmblem.transform.localScale = Vector3.one;
                else
                    item.m_ctrlEmblem.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
            }
            else if (cATeamRankerList.nCount - 1 == i)
            {
                m_lblMyLevel.text = string.Format("{0} Win", info.param[5]);
            }
        }

        m_ctrlView.EndAdd();

        ILoveSoccer.ILSGridController.ArrangeGrid(m_ctrlView.m_grid, true);
    }

    /// <summary>
    /// Builds the opponent club from the selected team's nation and stage, random stats, the
    /// coach's tactics and uniform, and a fixed 45 in param[28]. It then starts live mode.
    /// </summary>
    public void SetOpponentTeam(CMatchAddStatsList cAddStatsList)
    {
        CATeamInfo cATeamInfo = m_cATeamInfoList.cATeamInfo[m_iSelectedItem];

        int nNation = System.Convert.ToInt32(cATeamInfo.param[0]);
        int nStage = System.Convert.ToInt32(cATeamInfo.param[1]);

        CClubInfo cATeamClubInfo = new CClubInfo();
        cATeamClubInfo.param[0] = string.Format("{0}", nNation);
        cATeamClubInfo.param[7] = string.Format("{0}", nStage);
        cATeamClubInfo.param[1] = ILSSingleton<ILSDataManager>.inst.GetString("nation", nNation);
        // Unity's integer Random.Range excludes its maximum, so these give 5–8, 9–10 and 7–8.
        cATeamClubInfo.param[36] = string.Format("{0}", Random.Range(5, 9)); ;
        cATeamClubInfo.param[37] = string.Format("{0}", Random.Range(9, 11)); ;
        cATeamClubInfo.param[38] = string.Format("{0}", Random.Range(7, 9)); ;
        
        var aMatchCoach = ILSSingleton<ILSDataManager>.inst.GetAMatch_Coach(nNation);
        cATeamClubInfo.param[33] = string.Format("{0}", aMatchCoach.iTacticsAtt);
        cATeamClubInfo.param[34] = string.Format("{0}", aMatchCoach.iTacticsDef);
        cATeamClubInfo.param[32] = string.Format("{0}", aMatchCoach.iUniformSet);
        cATeamClubInfo.param[28] = string.Format("{0}", 45);

        // The coroutine runs on this panel, so deactivating its GameObject stops live-mode setup.
        StartCoroutine(ILSSingleton<ILSLiveManager>.inst.BeginLiveMode(eILSMatchType.AMatch, cAddStatsList, cATeamClubInfo, null));
    }

    void OnClickStart()
    {
        // Handle 0 is the start confirmation. The two 10s in the message match the point
        // thresholds checked in OnPopupOK.
        ILSSingleton<ILSCtrlManager>.inst.ActivePopup(0, gameObject, ePopupType.Confirm, string.Format(ILSSingleton<ILSDataManager>.inst.GetPopupMessage("startMatch"), 10, 10));
    }

    /// <summary>
    /// Handle 0 checks match points before condition points, so a shortfall in both reports only
    /// match points. If an item is owned, the shortfall offers to use it (handles 1 and 2). With no
    /// item, a missing match point ends in popup 103, which has no receiver. Missing condition
    /// points lead to handle 3, whose OK starts the match anyway.
    /// </summary>
    void OnPopupOK(int handle)
    {
        bool bStart = false;
        if (handle == 0)
        {
            if (ILSSingleton<ILSClubManager>.inst.GetClubMatchPoint() < 10)
            {
                string szItem = string.Format("[30b7e3]{0}[-]", ILSSingleton<ILSDataManager>.inst.GetString("item", "40005"));

                if (ILSSingleton<ILSClubManager>.inst.GetClubMatchPointCount() > 0)
                {
                    ILSSingleton<ILSCtrlManager>.inst.ActivePopup(1, gameObject, ePopupType.Confirm, string.Format(ILSSingleton<ILSDataManager>.inst.GetPopupMessage("usingItem"), szItem));
                }
                else
                {
                    ILSSingleton<ILSCtrlManager>.inst.ActivePopup(103, null, ePopupType.Confirm, ILSSingleton<ILSDataManager>.inst.GetPopupMessage("notEnoughMP"));
                }
            }
            else if (ILSSingleton<ILSClubManager>.inst.GetClubConditionPoint() < 10)
            {
                string szItem = string.Format("[b3e330]{0}[-]", ILSSingleton<ILSDataManager>.inst.GetString("item", "40006"));
                if (ILSSingleton<ILSClubManager>.inst.GetClubConditionPointCount() > 0)
                {
                    ILSSingleton<ILSCtrlManager>.inst.ActivePopup(2, gameObject, ePopupType.Confirm, string.Format(ILSSingleton<ILSDataManager>.inst.GetPopupMessage("usingItem"), szItem));
                }
                else
                {
                    ILSSingleton<ILSCtrlManager>.inst.ActivePopup(3, gameObject, ePopupType.Confirm, ILSSingleton<ILSDataManager>.inst.GetPopupMessage("notEnoughCP"));
                }
            }
            else
            {
                bStart = true;
            }
        }
        else if (handle == 1)
        {
            // Only requests the item use; the match does not start here.
            ILSSingleton<ILSWebServer>.inst.RequestWebServerUsingMatchPoints();
        }
        else if (handle == 2)
        {
            ILSSingleton<ILSWebServer>.inst.RequestWebServerUsingConditions();
        }
        else if (handle == 3)
        {
            bStart = true;
        }

        if (bStart)
        {
            // Starting only requests match team info for the selected nation.
            CATeamInfo cATeamInfo = m_cATeamInfoList.cATeamInfo[m_iSelectedItem];

            int nNation = System.Convert.ToInt32(cATeamInfo.param[0]);
            
            ILSSingleton<ILSWebServer>.inst.RequestWebServerATeamMatchTeamInfo(nNation);
        }
    }

    void OnPopupCancel(int handle)
    {
        // Declining the condition item leads to the handle-3 popup, where OK still starts the
        // match.
        if (handle == 2)
        {
            ILSSingleton<ILSCtrlManager>.inst.ActivePopup(3, gameObject, ePopupType.Confirm, ILSSingleton<ILSDataManager>.inst.GetPopupMessage("notEnoughCP"));
        }
    }

    void OnClickSelectNation(int index)
    {
        // Also called with 0 from SetAMatchList when an expired event clears the list.
        m_iSelectedItem = index;

        ILSLiveTeam.m_OpponentTeam.isAMatchEvent = false;
        
        for (int i = 0; i < trmMapRoot.childCount; ++i)
        {
            // Map children are matched by position, so their order must follow the team-list
            // indices.
            trmMapRoot.GetChild(i).gameObject.SetActive(index == i ? true : false);

            if (index == i)  // EVENT
            {
                // The event flag is set only when the shown map child is named "99", the event
                // nation code.
                if (trmMapRoot.GetChild(i).gameObject.name == "99")
                {
                    ILSLiveTeam.m_OpponentTeam.isAMatchEvent = true;
                }
            }
        }
    }
}
