/*
 * Shows a scrolling chat ticker. Two coroutines started on enable share the chatting manager's
 * pending list: one asks the web server for messages after about four idle seconds, and the other
 * drains the list into grid rows. Both run a first phase while bGetPrevChatList is true, which
 * fetches history on channel 1 starting up to 50 IDs back. After that they run a steady phase that
 * polls the club's current channel from the last chat ID. That last chat ID lives on the club
 * manager: the poller uses it as the request start, and the drainer advances it and skips repeats.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic; //List<>사용할 때 꼭 참조할 것


public class ILSCtrlChat : ILSCtrl {

    /// <summary>
    /// Static, so every instance shares one timer of seconds since the last request. UpdateChatList
    /// overwrites this initial value with 4.0 when it starts. Resetting it to 0 delays the next
    /// request by about 4 s, and each IncreseChatTimer call brings the next request 3 s closer.
    /// </summary>
    public static float m_fChatTime = 5.1f;        // 채팅이 없을 때 채팅을 받아오는 시간

    public UISprite m_sprBG;
    public UISprite m_sprTransBG;
    public UIGrid m_grdOutput;              // 채팅 출력 Grid
    public Transform[] m_trmItemPrefab;     // 채팅 Item
    /// <summary>
    /// Passed to each new row and post-incremented; it is never reset, so numbering continues
    /// across re-enables.
    /// </summary>
    private uint nLineCount = 0;            // 채팅 줄 번호

    /// <summary>
    /// Latches true the first time InsertText sees the scrollbar missing or not at 0. From then on
    /// only the near-bottom rule decides auto-scrolling.
    /// </summary>
    private bool bScrollBarBegin = false;

    /// <summary>
    /// Stays true until the first message is actually displayed. It selects the phase in both
    /// coroutines and stops InsertText from copying history into the popup list.
    /// </summary>
    private bool bGetPrevChatList = true;

    private void Awake() {
        // 초기 채팅창 배경 활성화
        m_sprBG.gameObject.SetActive(true);
        m_sprTransBG.gameObject.SetActive(false);

        // 채팅 Item Prefab 비활성화
        for (int i = 0; i < m_trmItemPrefab.Length; i++) {
            m_trmItemPrefab[i].gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Started by name so OnDisable can stop them with the same strings. Each re-enable restarts
    /// both from the top, which reruns the panel check and the 4.0 timer reset.
    /// </summary>
    protected override void OnEnable() {
        // 채팅 업데이트를 위한 시작코루틴 혹시 몰라 널어둠
        StartCoroutine("UpdateChatList");
        StartCoroutine("AddChatList");
    }

    void OnDisable() {
        // 채팅 업데이트를 멈추는 코루틴 혹시 몰라서 널어둠
        StopCoroutine("UpdateChatList");
        StopCoroutine("AddChatList");
    }

    /// <summary>
    /// Runs every frame: the transparent background is used while the Live panel is valid, the
    /// opaque one otherwise.
    /// </summary>
    protected override void Update() {
        // SetPanel
        if (ILSSingleton<ILSPanelManager>.inst.IsVaildPanel(eILSPanel.Live)) {
            m_sprBG.gameObject.SetActive(false);
            m_sprTransBG.gameObject.SetActive(true);
        } else {
            m_sprBG.gameObject.SetActive(true);
            m_sprTransBG.gameObject.SetActive(false);
        }
        ILSCtrlPopupChatting chatting = (ILSCtrlPopupChatting)ILSSingleton<ILSCtrlManager>.inst.GetCtrl(eCtrl.PopupChatting);
        if (chatting) {
            chatting.UpdateChatPanelty();
        }
    }

    // A tap on the ticker opens the chat popup.
    void OnClick() {
        ILSSingleton<ILSCtrlManager>.inst.GetCtrl(eCtrl.PopupChatting).gameObject.SetActive(true);
    }

    public void IncreseChatTimer() {
        m_fChatTime += 3.0f;
    }

    public void ResetChatTimer() {
        m_fChatTime = 0.0f;
    }

    public IEnumerator UpdateChatList() {

        // 초기 Panel이 Home이 아닌 경우, 채팅창의 내용을 업데이트하지 않는다.
        // m_grdOutput어드레스가 설정이 안되면, 채팅창의 내용이 쓰여지지 않는다.
        // 그 결과 HomePanel이 되기 전까지 cpu 100%를 사용함을 예방한다.
        if (ILSSingleton<ILSPanelManager>.inst.GetCurPanel() < eILSPanel.Home) {
            yield break;
        }
        // Starting at 4.0 means the first frame's deltaTime pushes it past the threshold, so the
        // first request goes out immediately if nothing is queued.
        m_fChatTime = 4.0f;

        // 최초 1회
        while (bGetPrevChatList) {
            List<CChat> listChatList = ILSSingleton<ILSChattingManager>.inst.GetChatList();

            // 마지막 채팅 받은 시간
            m_fChatTime += Time.deltaTime;

            // Ref all prev list
            if (m_fChatTime > 4.0f && listChatList.Count == 0) {
                // A request is sent only when more than 4 s have passed and the queue is empty.
                // For example, last ID 120 requests from 70, last ID 30 is clamped to 1, and last
                // ID 0 stays 0. The second argument requests channel 1.
                int lastChatID = ILSSingleton<ILSClubManager>.inst.GetLastChatID();
                if (lastChatID > 0) {
                    lastChatID = Math.Max(lastChatID - 50, 1);
                }
                ILSSingleton<ILSWebServer>.inst.RequestWebServerChatList(lastChatID, 1);
                m_fChatTime = 0.0f;
            }
            yield return null;
        }

        // 최초 1회 이후
        while (true) {
            List<CChat> listChatList = ILSSingleton<ILSChattingManager>.inst.GetChatList();

            // 마지막 채팅 받은 시간
            m_fChatTime += Time.deltaTime;

            if (m_fChatTime > 4.0f && listChatList.Count == 0) {
                int clubID = ILSSingleton<ILSClubManager>.inst.GetMyClubID();
                int channelID = ILSSingleton<ILSClubManager>.inst.GetChannelID();
                int lastChatID = ILSSingleton<ILSClubManager>.inst.GetLastChatID();

                // While the Loading control is active no request is sent and the timer is not
                // reset, so a request goes out on the first frame after loading ends.
                if (false == ILSSingleton<ILSCtrlManager>.inst.GetCtrl(eCtrl.Loading).gameObject.active) {
                    ILSSingleton<ILSWebServer>.inst.RequestWebServerChatList(lastChatID, channelID);
                    m_fChatTime = 0.0f;
                }
            }
            yield return null;
        }
    }

    public IEnumerator AddChatList() {
        if (ILSSingleton<ILSPanelManager>.inst.GetCurPanel() < eILSPanel.Home) {
            yield break;
        }

        //최초 1회
        while (bGetPrevChatList) {
            List<CChat> listChatList = ILSSingleton<ILSChattingManager>.inst.GetChatList();

            // Get Chat
            while (listChatList.Count > 0) {
                // In the first phase the whole queue is drained in one frame. An entry whose ID
                // equals the stored last ID is dropped as a repeat.
                CChat cChat = listChatList[0];
                int chatID = Convert.ToInt32(cChat.param[0]);
                if (chatID == ILSSingleton<ILSClubManager>.inst.GetLastChatID()) {
                    listChatList.RemoveAt(0);
                    continue;
                }
                // The ID is recorded before filtering, so empty or deny-word messages still
                // advance the last chat ID.
                ILSSingleton<ILSClubManager>.inst.SetLastChatID(chatID);

                Color32 color = new Color32(255, 255, 255, 255);
                string strMsg = ILSGlobal.GetChatString(cChat, ref color);

                // NULL string
                if (strMsg == string.Empty) {
                    listChatList.RemoveAt(0);
                    continue;
                }
                // DenyWord
                if (ILSSingleton<ILSDataManager>.inst.IsCutout(strMsg)) {
                    listChatList.RemoveAt(0);
                    continue;
                }
                // Showing the first message ends the first phase of both coroutines; the poller
                // switches after its current frame.
                bGetPrevChatList = false;
                InsertText(strMsg, color);
                listChatList.RemoveAt(0);
            }

            if (!bGetPrevChatList) {
                // Runs only once: the flag is now false, so after this frame's yield the
                // first-phase loop exits.
                ILSGlobal.EnterChannel(ILSSingleton<ILSDataManager>.inst.GetString("channel", 1));
            }

            ILSSingleton<ILSChattingManager>.inst.RemovePopupChatList();
            yield return null;
        }

        // 최초 1회 이후
        while (true) {
            List<CChat> listChatList = ILSSingleton<ILSChattingManager>.inst.GetChatList();

            // Get Chat
            if (listChatList.Count > 0) {
                // The steady phase displays at most one message per frame. Because `continue`
                // jumps back to the top of while(true) without yielding, repeats, empty strings
                // and deny-word hits are discarded in the same frame.
                CChat cChat = listChatList[0];
                int chatID2 = Convert.ToInt32(cChat.param[0]);
                if (chatID2 == ILSSingleton<ILSClubManager>.inst.GetLastChatID()) {
                    listChatList.RemoveAt(0);
                    continue;
                } else {
                    ILSSingleton<ILSClubManager>.inst.SetLastChatID(chatID2);
                    
                    Color32 color = new Color32(255, 255, 255, 255);
                    string strMsg = ILSGlobal.GetChatString(cChat, ref color);

                    // NULL string
                    if (strMsg == string.Empty) {
                        listChatList.RemoveAt(0);
                        continue;
                    }
                    // DenyWord
                    if (ILSSingleton<ILSDataManager>.inst.IsCutout(strMsg)) {
                        listChatList.RemoveAt(0);
                        continue;
                    }

                    InsertText(strMsg, color);
                    listChatList.RemoveAt(0);
                }
            }

            ILSSingleton<ILSChattingManager>.inst.RemovePopupChatList();
            yield return null;
        }
    }

    /// <summary>
    /// Only queues the list; AddChatList picks the entries up on later frames.
    /// </summary>
    public void AddChatListCtrl(CChatList cChatList) {
        ILSSingleton<ILSChattingManager>.inst.InsertChatList(cChatList);
    }

    /// <summary>
    /// Inserts directly, bypassing the queue and last-ID tracking; only the deny-word filter
    /// applies.
    /// </summary>
    public void AddChatListCtrl(string strMsg, Color32 color) {
        // DenyWord
        if (ILSSingleton<ILSDataManager>.inst.IsCutout(strMsg)) {
            return;
        }
        InsertText(strMsg, color);
        ILSSingleton<ILSChattingManager>.inst.RemovePopupChatList();
    }

    /// <summary>
    /// Adds one row to the grid and decides whether to keep the view pinned to the bottom.
    /// </summary>
    public void InsertText(string strMsg, Color32 color) {
        if (!bGetPrevChatList) {
            ILSSingleton<ILSChattingManager>.inst.InsertPopupChatList(strMsg, color);
        }
        
        ILSGridExtention grid = m_grdOutput.gameObject.GetComponent<ILSGridExtention>();

        bool bDragBottom = false;
        Transform parentTransform = m_grdOutput.transform.parent;
        UIScrollView scrollView = parentTransform.GetComponent<UIScrollView>();

        // The auto-scroll decision is made before the new row is added. Until bScrollBarBegin
        // latches, a scrollbar at value 0 counts as pinned; at any time a value above 0.9 counts
        // as near the bottom.
        if (!bScrollBarBegin && scrollView.verticalScrollBar && scrollView.verticalScrollBar.scrollValue == 0) {
            bDragBottom = true;
        } else bScrollBarBegin = true;

        if (scrollView.verticalScrollBar && scrollView.verticalScrollBar.scrollValue > 0.9f) {
            bDragBottom = true;
        }

        grid.DeleteFirstItem(3);
        m_grdOutput.Reposition();

        // The right-aligned layout uses prefab 1 and the other layout prefab 0, so m_trmItemPrefab
        // needs at least two entries.
        GameObject insertObject = grid.AddItem(m_trmItemPrefab[ILSDataManager.IsAlignRight() ? 1 : 0].gameObject);
        insertObject.SetActive(true);
        ILSCtrlItemChat chatItem = insertObject.GetComponent<ILSCtrlItemChat>();
        chatItem.SetOutput(nLineCount++, strMsg, color, true);

        // A vertical drag amount of 1.0 moves the view to the bottom so the new row is visible.
        if (bDragBottom) {
            // 최하단으로 드래그 시켜줌
            scrollView.SetDragAmount(0.0f, 1.0f, false);
        }
    }
}
