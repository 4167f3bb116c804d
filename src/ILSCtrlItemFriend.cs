/*
 * Fills one friend-list row from a CFriend whose param array holds strings by position: emblem,
 * club name, nation, level, description and a last-connection text built from elapsed seconds. It
 * then gives the friend id to all seven button messages. The friend state in param[6] picks which
 * buttons are shown and what the state label says. Several params go through Convert.ToInt32, so
 * those entries must be numeric strings. The club name is also copied into the inherited
 * m_szItemName.
 */
using UnityEngine;
public class ILSCtrlItemFriend : ILSCtrl {
    public ILSCtrlEmblem m_ctrlEmblem;

    public UILabel m_lblLastConn;

    public UILabel m_lblNation;
    public UILabel m_lblClubName;
    public UILabel m_lblClubLevel;
    public UILabel m_lblClubDesc;
    public UILabel m_lblState;
    public ILoveSoccer.ILSButtonMessage m_btnAdd;
    public ILoveSoccer.ILSButtonMessage m_btnDetail;
    public ILoveSoccer.ILSButtonMessage m_btnCancel;
    public ILoveSoccer.ILSButtonMessage m_btnAccept;
    public ILoveSoccer.ILSButtonMessage m_btnReject;
    public ILoveSoccer.ILSButtonMessage m_btnTrophy;
    public ILoveSoccer.ILSButtonMessage m_btnMatch;
    public bool m_bIsReMatch;

    public void SetData(CFriend data) {
        // param[8] is the emblem number, handed to the emblem control as an int.
        m_ctrlEmblem.SetEmblem(System.Convert.ToInt32(data.param[8]));
        if(m_lblClubName != null) {
            m_lblClubName.text = data.param[1];
        }
        m_szItemName = m_lblClubName.text;


        // param[2] is not a nation code itself; ParseClubNation extracts the code, and the data
        // manager maps that code to its display name.
        string szCode = ILSGlobal.ParseClubNation(data.param[2]);
        if(m_lblNation != null) {
            m_lblNation.text = ILSSingleton<ILSDataManager>.inst.GetNationCode(szCode).szName;
        }

        if(m_lblClubLevel != null) {
            m_lblClubLevel.text = string.Format("[030303]Lv.[-]{0}", data.param[3]);
        }
        
        if(m_lblClubDesc != null) {
            m_lblClubDesc.text = data.param[4];
        }

        if(m_lblLastConn != null) {
            // param[9] is elapsed seconds. It is split into whole minutes, hours and days, and
            // days are capped at 3.
            int iElapse = System.Convert.ToInt32(data.param[9]);

            int iElapseM = iElapse / 60;
            int iElapseH = iElapseM / 60;
            int iElapseD = Mathf.Min(3, iElapseH / 24);


            int iUnit = 0;
            int iValue = 0;

            // Each later check overwrites the earlier one, so the largest non-zero unit wins.
            // Example: 7500 s gives 125 min and 2 h, so unit 2 with value 2. Ten minutes or less
            // leaves unit 0.
            if(iElapseM > 10) {
                iUnit = 1;
                iValue = iElapseM;
            }

            if(iElapseH > 0) {
                iUnit = 2;
                iValue = iElapseH;
            }

            if(iElapseD > 0) {
                // The day count is capped at 3, so unit 4 means 72 hours or more, and unit 3 means
                // one or two days. Example: 200000 s gives unit 3 with value 2, and 300000 s gives
                // unit 4 with value 3.
                iUnit = iElapseD < 3 ? 3 : 4;
                iValue = iElapseD;
            }

            // The text comes from the "friend" table under the key "state" plus the unit. Unit 0
            // is formatted with no value because nothing is counted.
            if(iUnit == 0) {
                m_lblLastConn.text = string.Format(ILSSingleton<ILSDataManager>.inst.GetString("friend", string.Format("state{0}", iUnit)));
            } else {
                m_lblLastConn.text = string.Format(ILSSingleton<ILSDataManager>.inst.GetString("friend", string.Format("state{0}", iUnit)), iValue);
            }
        }

        // param[0] is the friend id. Every button carries it, so whichever one is clicked reports
        // the same friend.
        int id = System.Convert.ToInt32(data.param[0]);

        m_btnAdd.parameter = id;
        m_btnDetail.parameter = id;
        m_btnCancel.parameter = id;
        m_btnAccept.parameter = id;
        m_btnReject.parameter = id;
        m_btnTrophy.parameter = id;
        m_btnMatch.parameter = id;

        // A state that matches none of the four branches below leaves the state label and button
        // visibility as an earlier call left them.
        eILSFriendState state = (eILSFriendState)System.Convert.ToInt32(data.param[6]);

        if(state == eILSFriendState.Complete) {
            // For accepted friends, params 14 to 16 are the win, draw and lose counts fed into the
            // league result format.
            int iWin = System.Convert.ToInt32(data.param[14]);
            int iDraw = System.Convert.ToInt32(data.param[15]);
            int iLose = System.Convert.ToInt32(data.param[16]);
            m_lblState.text = string.Format(ILSSingleton<ILSDataManager>.inst.GetString("league", "result"), iWin, iDraw, iLose);

            m_btnAdd.gameObject.SetActive(false);
            m_btnDetail.gameObject.SetActive(true);
            m_btnCancel.gameObject.SetActive(false);
            m_btnAccept.gameObject.SetActive(false);
            m_btnReject.gameObject.SetActive(false);
            m_btnTrophy.gameObject.SetActive(true);
            m_btnMatch.gameObject.SetActive(true);


            UIImageButton imgTrophy = m_btnTrophy.GetComponent<UIImageButton>();
            // param[12] equal to 1 enables the trophy button; any other value greys it out but
            // keeps it visible.
            if(System.Convert.ToInt32(data.param[12]) == 1) {
                imgTrophy.isEnabled = true;
            } else {
                imgTrophy.isEnabled = false;
            }
            
            UIImageButton imgMatch = m_btnMatch.GetComponent<UIImageButton>();
            // param[10] equal to 1 hides the match button's child "lblState" and clears
            // m_bIsReMatch. Any other value shows that child and sets the flag.
            if(System.Convert.ToInt32(data.param[10]) == 1) {
                imgMatch.transform.Find("lblState").gameObject.SetActive(false);
                m_bIsReMatch = false;
            } else {
                imgMatch.transform.Find("lblState").gameObject.SetActive(true);
                m_bIsReMatch = true;
            }

        } else if(state == eILSFriendState.Request) {
            // An outgoing request shows red request text and offers only detail and cancel.
            m_lblState.text = string.Format("[ee1c3a]{0}[-]", ILSSingleton<ILSDataManager>.inst.GetString("friend", "request"));

            m_btnAdd.gameObject.SetActive(false);
            m_btnDetail.gameObject.SetActive(true);
            m_btnCancel.gameObject.SetActive(true);
            m_btnAccept.gameObject.SetActive(false);
            m_btnReject.gameObject.SetActive(false);
            m_btnTrophy.gameObject.SetActive(false);
            m_btnMatch.gameObject.SetActive(false);
        } else if(state == eILSFriendState.None) {
            // A club that is not a friend gets no state text and can be added or inspected.
            m_lblState.text = string.Empty;

            m_btnAdd.gameObject.SetActive(true);
            m_btnDetail.gameObject.SetActive(true);
            m_btnCancel.gameObject.SetActive(false);
            m_btnAccept.gameObject.SetActive(false);
            m_btnReject.gameObject.SetActive(false);
            m_btnTrophy.gameObject.SetActive(false);
            m_btnMatch.gameObject.SetActive(false);
        } else if(state == eILSFriendState.Receive) {
            // An incoming request shows param[7] as is and offers accept and reject besides
            // detail.
            string szReceiveText = data.param[7];
            m_lblState.text = szReceiveText;

            m_btnAdd.gameObject.SetActive(false);
            m_btnDetail.gameObject.SetActive(true);
            m_btnCancel.gameObject.SetActive(false);
            m_btnAccept.gameObject.SetActive(true);
            m_btnReject.gameObject.SetActive(true);
            m_btnTrophy.gameObject.SetActive(false);
            m_btnMatch.gameObject.SetActive(false);
        }
    }
}
