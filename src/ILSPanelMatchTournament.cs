/*
 * Shows one row per tournament type, with state text, opponent info, and apply and VS buttons, and
 * lets the player join one tournament. The first panel update requests tournament info. OnSetInfo
 * fills every row from that info and records the joined row and the player's rank, which
 * OnClickReward passes to the reward popup. Joining checks SP first and then confirms with popup
 * handle 1; OnPopupOK sends the join for the remembered selectedIndex, and OnSuccessJoin requests
 * the info again.
 */
using UnityEngine;

public class ILSPanelMatchTournament : ILSPanel
{
    public UILabel[] m_lblState;
    public UILabel[] m_lblApplyText;
    public UILabel[] m_lblAwayInfo;
    public UILabel[] m_lblAwayName;
    public UIImageButton[] m_btnApply;
    public UIImageButton[] m_btnVS;

    /// <summary>
    /// Set by OnSetInfo. m_myJoin is the index of the joined row, or -1 when there is none, and
    /// m_myRank is that row's rank. When several rows are joined, the last one wins.
    /// </summary>
    int m_myRank;
    int m_myJoin = -1;
    /// <summary>
    /// The row picked in OnClickJoin, read again when the confirm popup returns.
    /// </summary>
    int selectedIndex = -1;

    protected override void OnUpdatePanel()
    {
        if (m_bInit)
        {
            ILSSingleton<ILSWebServer>.inst.RequestWebServerTournamentInfo();
            m_bInit = false;
        }
    }

    void OnClickReward(int index)
    {
        ILSCtrlPopupTourReward cPopupTourReward = (ILSCtrlPopupTourReward)ILSSingleton<ILSCtrlManager>.inst.GetCtrl(eCtrl.PopupTourReward);
        cPopupTourReward.SetPopup(index, m_myJoin, m_myRank);
    }

    void OnClickJoin(int idx)
    {
        selectedIndex = idx;

        // The SP cost is looked up per row in ILSGlobal.m_tournamentSP. With too little SP, a
        // notice is shown and no confirm follows.
        if (ILSSingleton<ILSClubManager>.inst.GetSP() < ILSGlobal.m_tournamentSP[selectedIndex])
        {
            ILSSingleton<ILSCtrlManager>.inst.ActivePopup(102, null, ePopupType.Confirm, ILSSingleton<ILSDataManager>.inst.GetPopupMessage("notEnoughSP"));
            return;
        }

        ILSSingleton<ILSCtrlManager>.inst.ActivePopup(1, gameObject, ePopupType.Confirm,
            string.Format(ILSSingleton<ILSDataManager>.inst.GetPopupMessage("startMatch"), 10, 0));
    }

    void OnClickVS(int idx)
    {
        ILSCtrlPopupTourVS cPopupTourVS = (ILSCtrlPopupTourVS)ILSSingleton<ILSCtrlManager>.inst.GetCtrl(eCtrl.PopupTourVS);
        cPopupTourVS.SetPopup(idx);
    }

    // 대회 OK 버튼
    void OnPopupOK(int Handle)
    {
        // The index is cast straight to eILSTournamentType, so the row order must match that enum.
        if (Handle == 1)
        {
            ILSSingleton<ILSWebServer>.inst.RequestWebServerTournamentJoin((eILSTournamentType)selectedIndex);
        }
    }

    public void OnSuccessJoin(int iResult)
    {
        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetClientMessage("complete"));
        // Requests the info again so the rows reflect the new join.
        ILSSingleton<ILSWebServer>.inst.RequestWebServerTournamentInfo();
    }
    
    public void OnSetInfo(CTournamentInfoList list)
    {
        // Reset first, so a player with no joined row ends with -1 and rank 0.
        m_myJoin = -1;
        m_myRank = 0;

        for (int i = 0; i < (int)eILSTournamentType.Num; i++)
        {
            // Every row starts from a default text with both buttons disabled, and state 0 leaves
            // it that way.
            m_lblState[i].text = ILSSingleton<ILSDataManager>.inst.GetString("tour", "time2");
            m_lblAwayInfo[i].text = string.Empty;
            m_lblAwayName[i].text = string.Empty;
            m_btnApply[i].isEnabled = false;
            m_btnVS[i].isEnabled = false;

            // Fields are strings indexed by eILSTTParam and are parsed to ints; the club name and
            // award are kept as text.
            int state = System.Convert.ToInt32(list.cTournamentInfo[i].param[(int)eILSTTParam.TTParam_State]);
            int bJoin = System.Convert.ToInt32(list.cTournamentInfo[i].param[(int)eILSTTParam.TTParam_Join]);
            int round = System.Convert.ToInt32(list.cTournamentInfo[i].param[(int)eILSTTParam.TTParam_Round]);
            int rank = System.Convert.ToInt32(list.cTournamentInfo[i].param[(int)eILSTTParam.TTParam_Rank]);
            int awayClubID = System.Convert.ToInt32(list.cTournamentInfo[i].param[(int)eILSTTParam.TTParam_AwayClubID]);
            string awayClubName = list.cTournamentInfo[i].param[(int)eILSTTParam.TTParam_AwayClubName];
            int awayResult = System.Convert.ToInt32(list.cTournamentInfo[i].param[(int)eILSTTParam.TTParam_AwayResult]);
            string userAward = list.cTournamentInfo[i].param[(int)eILSTTParam.TTParam_Award];

            if (state == 0)
            {
                continue;
            }

            // 종료!!
            if (state == (int)eILSTournamentState.Closed)
            {
                m_lblState[i].text = ILSSingleton<ILSDataManager>.inst.GetString("tour", "finish");
                if (bJoin == (int)eILSTTJoinState.Join)
                {
                    m_myJoin = i;
                    m_myRank = rank;

                    m_lblAwayInfo[i].text = string.Format(ILSSingleton<ILSDataManager>.inst.GetString("tour", "finishrank"), rank);
                    if (awayClubName != string.Empty)
                    {
                        m_lblAwayName[i].text = string.Format(ILSSingleton<ILSDataManager>.inst.GetString("tour", "matchclub"), awayClubName);
                    }
                }

                // A closed tournament keeps the apply button disabled but enables VS whatever the
                // round.
                m_btnVS[i].isEnabled = true;
                continue;
            }

            // Entry-day rows show whether the player has registered. Other states start from
            // register1, which proceeding rows then overwrite with the round text.
            m_lblState[i].text = (state == (int)eILSTournamentState.EntryDay) ?
                ((bJoin == (int)eILSTTJoinState.Join) ? ILSSingleton<ILSDataManager>.inst.GetString("tour", "register2") : ILSSingleton<ILSDataManager>.inst.GetString("tour", "register0")) :
                (ILSSingleton<ILSDataManager>.inst.GetString("tour", "register1"));

            if (state == (int)eILSTournamentState.Proceeding)
            {
                // 진행중
                if (round > 2)
                {
                    // A round above 2 is shown as a number; for example, round 8 formats round0
                    // with 8. Round 2 or below uses round1.
                    m_lblState[i].text = string.Format(ILSSingleton<ILSDataManager>.inst.GetString("tour", "round0"), round);
                }
                else
                {
                    m_lblState[i].text = ILSSingleton<ILSDataManager>.inst.GetString("tour", "round1");
                }

                if (bJoin == (int)eILSTTJoinState.Join)
                {
                    m_myJoin = i;
                    
                    if (rank == 0)
                    {
                        // While still in the tournament (rank 0), the current round stands in as
                        // the rank passed to the reward popup.
                        m_myRank = round;
                        m_lblAwayInfo[i].text = string.Format(ILSSingleton<ILSDataManager>.inst.GetString("tour", "matchclub"), awayClubName);
                    }
                    else
                    {
                        // 탈락했음
                        m_myRank = rank;
                        m_lblAwayInfo[i].text = string.Format(ILSSingleton<ILSDataManager>.inst.GetString("tour", "eliminatedrank"), rank);

                        if (awayClubName != string.Empty)
                        {
                            m_lblAwayName[i].text = string.Format(ILSSingleton<ILSDataManager>.inst.GetString("tour", "matchclub"), awayClubName);
                        }
                    }

                }
            }

            // A nonzero state that is not Closed enables VS here, and the round check below then
            // overrides it.
            m_btnVS[i].isEnabled = true;
            m_lblApplyText[i].text = (state == (int)eILSTournamentState.EntryDay) ?
                (ILSSingleton<ILSDataManager>.inst.GetString("tour", "join0")) : (ILSSingleton<ILSDataManager>.inst.GetString("tour", "join1"));
            // Apply is enabled only on entry day for a player whose join state is Left.
            m_btnApply[i].isEnabled = (state == (int)eILSTournamentState.EntryDay && bJoin == (int)eILSTTJoinState.Left) ? true : false;

            // VS is enabled only for rounds 1 through 16, so round 0 or round 32 disables it.
            m_btnVS[i].isEnabled = (0 < round && round <= 16) ? true : false;
        }
    }
}
