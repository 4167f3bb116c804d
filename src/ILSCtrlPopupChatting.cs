/*
 * Runs the chat window. Each frame, Update drains the chatting manager's popup chat queue into the
 * output grid and counts down the manner-point cooldown. OnClickChatSend parses slash commands,
 * applies the club-level gate and the spam penalty, substitutes emoticons, wraps the text in a
 * colour tag, and sends it through the web server. Clicking a chat line calls SetClubInfo, which
 * cuts a club name out of the line and requests its info. OnClubInfoSuccess then stores the target
 * ID used by OnClickChatBlock. m_szWhisperName links sending to OnSelected, which prefills the
 * whisper prefix.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

public class ILSCtrlPopupChatting : ILSCtrl
{

    public UIInput  m_inpChat;
    public UIGrid   m_grdOutput;
    public ILSCtrlItemChat[] m_ctrlItemPrefab;
    public ILSCtrlChatColorTable m_ctrlChatColorTable;
    public ILSCtrlChatEmoticon m_ctrlChatEmoticon;
    public UIPopupList m_popupListChannel;

    public GameObject m_objAdmin;

    public UILabel m_lblColor;
    public UILabel m_lblTargetName;
    public UILabel m_lblMannerPoint;
    public UILabel m_lblMannerCool;

    public Transform m_trmCmmuniity;

    /// <summary>
    /// Last whisper target. OnSelected uses it to prefill the input. Each send clears it, and only
    /// whisper parsing sets it again.
    /// </summary>
    protected string m_szWhisperName = string.Empty;
    /// <summary>
    /// One-based channel number, equal to the popup list's zero-based selection plus one.
    /// </summary>
    protected int selectedIndex = 1;
    protected bool m_bAdmin = false;
    protected string m_szTargetID;
    private string m_szTargetName = string.Empty;
    protected float cool;
    protected float remain;
    /// <summary>
    /// Last manner point seen. A drop below it counts as a received report.
    /// </summary>
    protected int prevMP = 0;
	/// <summary>
	/// When true, the next manner-point drop is not announced. It is reset after every drop.
	/// </summary>
	public bool bReported = false;

    private bool m_bSetDragAmount;
    /// <summary>
    /// Increasing number handed to each chat item as it is added.
    /// </summary>
    private uint m_nLineCount;
    /// <summary>
    /// Becomes true once the scrollbar check has failed a first time. After that, a scroll value of
    /// zero no longer counts as being at the end.
    /// </summary>
    private bool bScrollBarBegin;

    void Awake() {
    }

    void Start() {
        m_objAdmin.gameObject.SetActive(false);
        // Prefabs stay hidden because they are only templates that InsertText clones.
        for (int i = 0; i < m_ctrlItemPrefab.Length; ++i) {
            m_ctrlItemPrefab[i].gameObject.SetActive(false);
        }
        // Delegates are bound by method name, so renaming OnSelected or OnDeselected silently
        // breaks them.
        EventDelegate cbDelegate = new EventDelegate(this, "OnSelected");
        m_inpChat.onSelect.Add(cbDelegate);
        cbDelegate = new EventDelegate(this, "OnDeselected");
        m_inpChat.onDeselect.Add(cbDelegate);

        m_popupListChannel.m_bInitAtEnable = false;

        UpdateControl();

        // The baseline is taken after UpdateControl, so the first call compares against 0 and
        // never announces a report.
        prevMP = ILSClubManager.inst.GetMannerPoint();
        
    }

    public void OnClickExit() {
        gameObject.SetActive(false);
        ILSCtrlManager.inst.ReleaseCollider(gameObject);
    }

    protected override void UpdateControl() {
        m_lblMannerPoint.text = string.Format("{0}P", ILSClubManager.inst.GetMannerPoint());

        // Only a decrease is announced. Increases are ignored until a later drop below the stored
        // value.
        if (prevMP > ILSClubManager.inst.GetMannerPoint() )
        {
            prevMP = ILSClubManager.inst.GetMannerPoint();

			if (!bReported)
            {
				ILSCtrlManager.inst.ActiveMessage (ILSDataManager.inst.GetClientMessage ("receiveReport"));
			}
			bReported = false;
        }

        // cool is an absolute time, so remain equals the club's cooldown in seconds, clamped at
        // zero.
        cool = ILSClubManager.inst.GetMannerPointCool() + Time.time;
        remain = Math.Max(0f, cool - Time.time);
        
        m_lblMannerCool.gameObject.SetActive(remain > 0 ? true : false);
    }

    protected override void Update() {
        base.Update();
        if (remain > 0f) {
            remain = Math.Max(0f, cool - Time.time);
            // For example, remain 125.7 gives 125 / 60 = 2 and 125 % 60 = 5, shown as "2:05".
            m_lblMannerCool.text = string.Format("{0}:{1:D2}", (int)remain / 60, (int)remain % 60);
            // Math.Max returns exactly 0f once cool has passed, and the remain > 0 guard then
            // stops further checks, so the update request fires once per cooldown.
            if(0 == remain) {
                ILSWebServer.inst.RequestWebServerUpdateMannerPoint();
            }
        }

        //Output 처리.
        List <sChat> chatList = ILSChattingManager.inst.GetPopupChatList();
        bool IsReviced = false;
        // Removing from the manager's own list means each queued chat is shown once.
        while (chatList.Count > 0) {
            IsReviced = true;
            sChat chat = chatList[0];
            InsertText(chat.szText, chat.cColor);
            chatList.RemoveAt(0);
        }
        // Scrolls to the bottom once, after the first batch that arrives following OnEnable.
        if (IsReviced && m_bSetDragAmount) {
            Transform panel = m_grdOutput.transform.parent;
            UIScrollView scrollView = panel.GetComponent<UIScrollView>();
            scrollView.SetDragAmount(0f, 1f, false);
            m_bSetDragAmount = false;
        }
    }

    protected override void OnEnable() {
        base.OnEnable();
        ILSCtrlManager.inst.SetCollider(gameObject);
        ILoveSoccer.ILSGridController.Reposition(m_grdOutput);
        // Arms the one-time scroll-to-bottom in Update.
        m_bSetDragAmount = true;
        m_ctrlChatColorTable.gameObject.SetActive(false);
        m_ctrlChatEmoticon.gameObject.SetActive(false);
        // Restores the colour swatch from the stored index that ChangeChatColor saves.
        m_lblColor.color = m_ctrlChatColorTable.m_colorList[ILSClubManager.inst.GetChatColorIndex()];
    }

    private float m_fChatPaneltyTime = 0;
    private bool  m_bChatPanelty = false;
    private int m_nChatPaneltyPoint = 0;
    public void UpdateChatPanelty() {
        // Decreases by the frame's delta on each call, so the timer runs in real seconds only when
        // called once per frame. Reaching zero clears both the points and the penalty.
        m_fChatPaneltyTime = Mathf.Max(0, m_fChatPaneltyTime - 1f * Time.deltaTime);
        if(0 == m_fChatPaneltyTime) {
            m_nChatPaneltyPoint = 0;
            m_bChatPanelty = false;
        }
    }

    public void ChangeChatColor(int index) {
        m_lblColor.color = m_ctrlChatColorTable.m_colorList[index];
        ILSClubManager.inst.SetChatColorIndex(index);
        // The index is persisted through the option file, so the colour survives restarts.
        ILSDataManager.inst.WriteOptionFile();
    }

    public void EmoticonSend(string str) {
        // Appends the emoticon text to whatever is typed and sends the whole input at once.
        m_inpChat.value += str;
        OnClickChatSend();
    }

    public void OnClickChatSend() {
        if (3 > ILSClubManager.inst.GetClubLevel())
        {
            //3단계 이상일 때만 채팅 가능. 그 이전에는 혼자 있을 수 없기 때문에 채팅할 이유 없음.
            ILSCtrlManager.inst.ActiveMessage(string.Format(ILSDataManager.inst.GetClientMessage("limitLv"), 3));
            return;
        }

        Color32 cColor = m_ctrlChatColorTable.m_colorList[ILSClubManager.inst.GetChatColorIndex()];
        // Unlike the club-name popup, filtered text is sent masked rather than rejected.
        string szText = ILSDataManager.inst.ChatFiltering(m_inpChat.value);

        //  if you don't have chat message, then return
        if (szText.Length <= 0)
        {
            return;
        }

        if (ILSGlobal.IsValidString(szText, false) == false) {
            return;
        }
        m_szWhisperName = string.Empty;
        int nChannel = ILSClubManager.inst.GetChannelID();
        // m_iChatType comes from OnClickChatType: 0 is normal chat, and any other value is
        // association chat.
        eILSChatType eType  = m_iChatType == 0 ? eILSChatType.Normal : eILSChatType.Association;

        string szClubName   = ILSClubManager.inst.GetClubName();
        string szClubnation = ILSClubManager.inst.GetClubNation();
        string szRecvName   = string.Empty;
        string szDivision   = " ";
        if (szText.StartsWith("/")) {
            //check command line
            if (szText.StartsWith("/w") || szText.StartsWith("/W") || szText.StartsWith("/ㅈ")) {
                eType = eILSChatType.Whisper;
                // Removes the three-character command prefix. For example, "/w Lions  hello"
                // becomes "Lions  hello".
                szText = szText.Length >= 3 ? szText.Remove(0, 3) : string.Empty;

                // Recipient and message are separated by two spaces. In the example, idx is 5, the
                // recipient is "Lions" and the message is "hello".
                string szDivision1 = "  ";
                int idx = szText.IndexOf(szDivision1);
                // The remainder is stored even when no separator is found, so the next selection
                // prefills it.
                m_szWhisperName = szText;
                if (idx == -1) {
                    ILSCtrlManager.inst.ActiveMessage(ILSDataManager.inst.GetClientMessage(73));
                    return;
                }

                szRecvName = szText.Substring(0, idx);
                m_szWhisperName = szRecvName;
                // A name with no message returns early and leaves the input as typed.
                if (idx + szDivision1.Length >= szText.Length)
                {
                    return;
                }
                szText = szText.Substring(idx + szDivision1.Length);

                // An empty name, the player's own club name, or an empty message clears the input
                // and sends nothing.
                if (0 >= szRecvName.Length || szRecvName.Equals(ILSClubManager.inst.GetClubName())
                    || szText == string.Empty) {
                    OnDeselected();
                    return;
                }
            } else if (szText.StartsWith("/s") || szText.StartsWith("/S") || szText.StartsWith("/ㄴ"))
            {
                eType = eILSChatType.Notice;
                string[] tokens = szText.Split(szDivision.ToCharArray());
                // A notice needs at least one space. Substring(3) then drops the "/s " prefix.
                if(2 > tokens.Length)
                {
                    OnDeselected();
                    return;
                }
                szText = szText.Substring(3);
            }
			else if (szText.StartsWith("/c")) {

                string[] tokens = szText.Split(szDivision.ToCharArray());
                // "/c value" passes value to SetCutout only when there are exactly two tokens.
                // Either way the input is cleared and nothing is sent.
                if(2 == tokens.Length) {
                    ILSDataManager.inst.SetCutout(tokens[1]);
                }
                OnDeselected();
				return;
			}
            else if (szText.StartsWith("/admin"))
            {
                ILSCtrlManager.inst.ActiveMessage("Administrator Mode!");
                m_bAdmin = !m_bAdmin;
                m_objAdmin.gameObject.SetActive(m_bAdmin);
                OnDeselected();
                return;
            }
            else
            {
                // Unknown commands are cleared without a message.
                OnDeselected();
                //잘못된 채팅 명령어.
                return;
            }
        }

        //체팅 패널티 처리.
        if (eType == eILSChatType.Normal || eType == eILSChatType.Whisper || eType == eILSChatType.Association) {

			// Each message adds 10 seconds and one point. When a send finds 100 points already
			// counted, the timer is set to 180 seconds and the penalty starts. For example, 100
			// quick messages leave the 101st and every later one unsent until the timer drains.
			if (false == m_bChatPanelty) {
				if (100 > m_nChatPaneltyPoint)
                {
					m_fChatPaneltyTime += 10f;     
					m_nChatPaneltyPoint++;
				} else {										
					m_fChatPaneltyTime = 180f;	//3분.
					m_bChatPanelty = true;
				}
			}

			if (m_bChatPanelty)
            {
				// Shows the whole seconds left. The blocked message is not sent.
				string szTime = string.Format("{0}{1}",(int)m_fChatPaneltyTime, ILSDataManager.inst.GetString("time", "sec"));
                ILSCtrlManager.inst.ActiveMessage(string.Format(ILSDataManager.inst.GetClientMessage(47), szTime));
			}
            else
            {
                if (szText.Contains("@") && 2 < szText.Length)
                {
                    // Only the first "@" is inspected. For "hi @07", numstr is "07", parsed as 7,
                    // and every "@07" is replaced when GetEmoticon(7) returns text.
                    int count = szText.IndexOf("@");
                    if (count + 3 <= szText.Length) {
                        //인덱스번호 생성
                        string szFindfaceNum = szText.Substring(count, 3);
                        string numstr = szFindfaceNum.Substring(1, 2);

                        int out_value = 0;
                        bool bIsParsingSuccess = int.TryParse(numstr, out out_value);
                        if(true == bIsParsingSuccess) {
                            string changeface = m_ctrlChatEmoticon.GetEmoticon(out_value);
                            if(changeface != string.Empty) {
                                szText = szText.Replace(szFindfaceNum, Fa.faConvert(changeface));
                            }
                        }
                    }
                }
                // Wraps the text in an RRGGBB colour tag. For example, colour (255,128,0) gives
                // "[FF8000]text[-]".
                szText = string.Format("[{0}]{1}[-]", (cColor.r.ToString("X2") + cColor.g.ToString("X2") + cColor.b.ToString("X2")), Fa.faConvert(szText));
                int chatBadge = ILSClubManager.inst.GetChatBadgeIndex();
                ILSWebServer.inst.RequestWebServerSendChat(nChannel, eType, szClubName, szClubnation, chatBadge, szRecvName, szText);
            }
            
		} else {
            // Notices skip the colour tag and are sent with badge 0.
            if (eType != eILSChatType.Notice) {
                szText = string.Format("[{0}]{1}[-]", (cColor.r.ToString("X2") + cColor.g.ToString("X2") + cColor.b.ToString("X2")), Fa.faConvert(szText));
            }
            ILSWebServer.inst.RequestWebServerSendChat(nChannel, eType, szClubName, szClubnation, 0, szRecvName, szText);
        }

        // Runs after every send attempt, including penalised ones, so the input is always cleared.
        OnDeselected();
    }

    public void OnSelected() {
        if (m_szWhisperName.Length > 0) {
            // The trailing two spaces match the separator the whisper parser expects.
            m_inpChat.selectedValue = string.Format("/w {0}  ", m_szWhisperName);
        }
    }

    //Hyper link에서 귓속말 보낼때 사용되는 Function
    public void SendWhisper(string name, string msg) {
        // Uses the same "/w name  msg" format the parser splits on.
        m_inpChat.value = string.Format("/w {0}  {1}", name, msg);
        OnClickChatSend();
    }

    public void OnDeselected() {
        m_inpChat.value = string.Empty;
        m_inpChat.selectedValue = string.Empty;
        m_ctrlChatColorTable.gameObject.SetActive(false);
        m_ctrlChatEmoticon.gameObject.SetActive(false);
    }

    public void InsertText(string szText, Color32 color) {
        ILSGridExtention instGrid = m_grdOutput.gameObject.GetComponent<ILSGridExtention>();

        bool bScrollBarEnd = false;
        Transform panel = m_grdOutput.transform.parent;
        UIScrollView scrollView = panel.GetComponent<UIScrollView>();
        // Before the scrollbar has ever been seen off zero, a value of zero counts as being at the
        // end, which covers content that does not scroll yet.
        if (false == bScrollBarBegin && null != scrollView.verticalScrollBar 
            && 0f == scrollView.verticalScrollBar.scrollValue) 
        {
            bScrollBarEnd = true;
        }
        else 
        {
            bScrollBarBegin = true;
        }
        // A scroll value above 0.9 also counts as at the end, so new lines auto-scroll only when
        // the player has not scrolled back.
        if (null != scrollView.verticalScrollBar && 0.9f < scrollView.verticalScrollBar.scrollValue) {
            bScrollBarEnd = true;
        }

        instGrid.DeleteFirstItem(100);
        m_grdOutput.Reposition();
        // Right-aligned layouts use prefab 1, and the others use prefab 0.
        GameObject instGameObect = instGrid.AddItem(m_ctrlItemPrefab[ILSDataManager.IsAlignRight()? 1 : 0].gameObject);
        instGameObect.SetActive(true);
        ILSCtrlItemChat instItemObject = instGameObect.GetComponent<ILSCtrlItemChat>();
        instItemObject.SetOutput(m_nLineCount++, szText, color, false);

        if (bScrollBarEnd) {
            scrollView.SetDragAmount(0f, 1f, false);
        }
    }

    public void SetWhisperName(string szClubName) {
        m_szWhisperName = szClubName;
        // Selecting the input fires onSelect, which runs OnSelected and fills in the whisper
        // prefix.
        m_inpChat.selected = true;
    }

	void OnClickChatBlock(int time) {
        // A null ID converts to 0, so before any club info arrives the block shows "Target None".
        int targetID = Convert.ToInt32(m_szTargetID);

        if(0 < targetID) {
            ILSWebServer.inst.RequestWebServerChatBlock(targetID, time);
            ILSCtrlManager.inst.ActiveMessage(string.Format("{0} - Chat Block {1}H", m_szTargetName, time));
        } else {
            ILSCtrlManager.inst.ActiveMessage("Target None");
        }
        
	}
    /// <summary>
    /// /s 를 첫문장으로 만들어주면 됨.
    /// </summary>
    /// <param name="none"></param>
    public void OnClickNotice(int none)
    {
        m_inpChat.value = string.Format("/s ");
        m_inpChat.selected = true;
    }

    /// <summary>
    /// Left-to-right example: "(KR)Lions: hi" gives "(KR)Lions" before the first ':', no '&gt;' is
    /// present, and the text after ')' gives "Lions". Right-to-left text takes the part after the
    /// first ':' and cuts before '&lt;' or the last '('.
    /// </summary>
    public void SetClubInfo(string text, Vector3 pos) {
        if (ILSDataManager.IsAlignRight()) {
            string[] tmp;
            string divisionName = ":";
            string divisionName2 = "(";
            string divisionNameWisper = "<";
            string divisionNameAssociation = "[";

            int count = text.LastIndexOf(divisionName);
            if (-1 == count) {
                return;
            }
            tmp = text.Split(divisionName.ToCharArray());

            m_szTargetName = tmp[1];
            int index = m_szTargetName.LastIndexOf(divisionNameWisper);
            if (-1 != index) {
                tmp = m_szTargetName.Split(divisionNameWisper.ToCharArray());
                m_szTargetName = tmp[0];
                m_bIsWisper = true;
            } else {
                m_bIsWisper = false;
                index = m_szTargetName.LastIndexOf(divisionName2);
                if (-1 != index) {
                    m_szTargetName = m_szTargetName.Substring(0, index);
                }
            }

            // Keeps only the part before the first '['.
            index = m_szTargetName.IndexOf(divisionNameAssociation);
            if (-1 != index) {
                tmp = m_szTargetName.Split(divisionNameAssociation.ToCharArray());
                m_szTargetName = tmp[0];
            }
            if (m_szTargetName != string.Empty) {
                ILSWebServer.inst.RequestWebServerChatClubInfo(0, m_szTargetName);
            }
        } else {
            string[] tmp;
            string divisionName = ":";
            string divisionName2 = ")";
            string divisionNameWisper = ">";
            string divisionNameAssociation = "]";

            int count = text.LastIndexOf(divisionName);
            if (-1 == count) {
                return;
            }
            tmp = text.Split(divisionName.ToCharArray());

            m_szTargetName = tmp[0];

            int index = m_szTargetName.IndexOf(divisionNameWisper);
            if (-1 != index) {
                tmp = m_szTargetName.Split(divisionNameWisper.ToCharArray());
                m_szTargetName = tmp[1];
                m_bIsWisper = true;
            } else {
                m_bIsWisper = false;
                index = m_szTargetName.IndexOf(divisionName2);
                if (-1 != index) {
                    m_szTargetName = m_szTargetName.Substring(index + 1);
                }
            }

            // Splitting on ']' keeps the segment after the first ']'.
            index = m_szTargetName.LastIndexOf(divisionNameAssociation);
            if (-1 != index) {
                tmp = m_szTargetName.Split(divisionNameAssociation.ToCharArray());
                m_szTargetName = tmp[1];
            }

            if (m_szTargetName != string.Empty) {
                Vector3 v3 = UICamera.lastHit.point - pos;
                // Requests info only when the click lands right of pos and within 0.05 units per
                // character up to the last ':'. For example, a ':' at index 9 allows up to 0.45.
                if(v3.x > 0f && v3.x < 0.05f * count) {
                    ILSWebServer.inst.RequestWebServerChatClubInfo(0, m_szTargetName);
                }
            }
        }
    }

    public void OnClubInfoSuccess(CChatClubInfo cChatClubInfo) {
        ILSCtrlPopupClubInfo instPopupClubInfo = (ILSCtrlPopupClubInfo)ILSCtrlManager.inst.GetCtrl(eCtrl.PupupClubInfo);
        instPopupClubInfo.SetClubInfo(cChatClubInfo, m_bIsWisper);
        // param[0] becomes the target ID that OnClickChatBlock converts.
        m_szTargetID = cChatClubInfo.param[0];
        m_lblTargetName.text = m_szTargetName;
    }

    /// <summary>
    /// 입력에서 OnSelect event에서 Channel List에서 정보를 보고 Channel Change를 진행해 줌.
    /// </summary>
    public void SetChannel() {
        int curIndex = 0;
        UIPopupList curPopupList = UIPopupList.current;
        // With no current list or no selection, the index falls back to 0, which is channel 1.
        if (curPopupList != null && curPopupList.GetSelected() != -1) {
            curIndex = curPopupList.GetSelected();
        }

        // Reselecting the current channel does nothing. For example, choosing the third entry
        // gives index 2 and channel 3.
        if (curIndex + 1 == selectedIndex) return;

        selectedIndex = curIndex + 1;
        ChangeChannel(this.selectedIndex);
    }

    public void ChangeChannel(int nChannel) {
        ILSClubManager.inst.SetChannelID(nChannel);
        //패널티 시간(3분, 넉넉하게 5분)을 줌.
        ILSCtrlManager.inst.IncreseChatTimer();
    }

    void OnClickEmiticon() {
        // Opening either the emoticon panel or the colour panel closes the other.
        m_ctrlChatEmoticon.gameObject.SetActive(!m_ctrlChatEmoticon.gameObject.active);
        m_ctrlChatColorTable.gameObject.SetActive(false);
    }

    void OnClickColorTable() {
        m_ctrlChatColorTable.gameObject.SetActive(!m_ctrlChatColorTable.gameObject.active);
        m_ctrlChatEmoticon.gameObject.SetActive(false);
    }

    private bool m_bIsWisper;
    private int m_iChatType;
    void OnClickChatType(int index) {
        m_iChatType = index;
    }

    void OnClickOpenCafe() {
        ILSGlobal.GoCummunity();
    }
}
