/*
 * Takes one stored web-server reply per frame, parses it, and sends its data to the client's
 * managers and screens. Update reads the raw text in m_szRevMessage, cuts off anything before the
 * first brace, parses the rest once with LitJson, and reads Message, ResultNumber and Param.
 * Replies that do not parse, or that have no usable Message, are logged and dropped. Otherwise the
 * pending request is removed, negative results are only logged, and a switch on the message type
 * builds C* parsers from the same JsonData. Those parsers feed ILSClubManager, ILSLiveManager,
 * ILSCtrlManager or an open panel or popup. Many successes end with a RequestWebServer* call named
 * after a message type that also has a case here.
 */
using UnityEngine;
using System.Text;
using System;
using System.Linq;

public partial class ILSWebServer : ILSSingleton<ILSWebServer>
{

    /// <summary>
    /// Unity calls this once per frame. Each call handles at most one reply, the one in
    /// m_szRevMessage, and does nothing while that field is empty. The field is emptied before the
    /// switch runs, so a reply is never read twice, even when a case below returns early or throws
    /// part way through.
    /// </summary>
    void Update()
    {
        if (m_szRevMessage != string.Empty)
        {
            string tempStr = string.Empty;
            bool bErrors = false;
            // Splitting on '{' and putting a brace back in front of every piece after the first
            // removes only the text before the first brace. Braces inside the JSON are restored
            // one for one. Example: xx{"Message":"7","Param":{"a":1}} splits into xx,
            // "Message":"7","Param": and "a":1}}, and rejoins as {"Message":"7","Param":{"a":1}}.
            // Text with no brace at all leaves the loop unrun and tempStr empty.
            string[] split = m_szRevMessage.Split("{".ToCharArray());
            for (int i = 1; i < split.Length; ++i)
            {
                tempStr += "{" + split[i];
            }

            string iMessage = string.Empty;
            // The whole reply is parsed once here, and the same JsonData is handed to every C*
            // parser below. m_szRevMessage is cleared only after this parse and the Message check.
            // Text that does not parse is treated as a reply without Message and dropped below.
            LitJson.JsonData json = null;
            // Only LitJson.JsonException is caught here. Any other exception type raised by
            // ToObject leaves Update with m_szRevMessage still set.
            try { json = LitJson.JsonMapper.ToObject(tempStr); } catch (LitJson.JsonException) { }
            if (json == null || !ILSGlobal.JsonDataContainsKey(json, "Message"))
            {
                bErrors = true;
            }
            else
            {
                // The Message value is turned into text with ToString. A Message that is present
                // but gives empty text is rejected the same way as a missing one.
                iMessage = json["Message"].ToString();
                if (string.IsNullOrEmpty(iMessage) == true)
                {
                    bErrors = true;
                }
            }

            // A reply is unusable when it does not parse or Message is missing or empty. It is
            // logged in raw form, including any prefix cut off above, and then dropped.
            // RemoveRequest is not called for it, since no message type is known yet.
            if (bErrors)
            {
                Debug.LogError(string.Format("szRevMessage: {0}", m_szRevMessage));

                m_szRevMessage = string.Empty;
                // A dropped reply still resets the chat timer in ILSCtrlManager. This is the same
                // call a successful ChatList makes at its end.
                ILSSingleton<ILSCtrlManager>.inst.ResetChatTimer();
                return;
            }
            else
            {
                // Clearing the field here, before the enum conversion and the switch, is what
                // keeps a reply from being handled on the next frame as well.
                m_szRevMessage = string.Empty;
            }

            // Message must be decimal integer text, because Convert.ToInt32 throws FormatException
            // otherwise, and the field is already cleared by then. The int is cast straight to
            // eILSMessage. C# accepts values with no named member, and such a value matches no
            // case and leaves the switch without effect.
            eILSMessage eMessage = (eILSMessage)System.Convert.ToInt32(iMessage);

            // The fourteen types listed here skip the per-reply Debug.Log. Every other type logs
            // its enum name with the trimmed tempStr, not the raw field, so a prefix cut off above
            // does not appear in this log.
            if (eMessage != eILSMessage.MyClubAlarm
                && eMessage != eILSMessage.MyClubState
                && eMessage != eILSMessage.UpdateMannerPoint
                && eMessage != eILSMessage.ChatList
                && eMessage != eILSMessage.SendChat
                && eMessage != eILSMessage.MissionTutorialClear
                && eMessage != eILSMessage.NewAccount
                && eMessage != eILSMessage.Login
                && eMessage != eILSMessage.GoogleLogin
                && eMessage != eILSMessage.KakaoLogin
                && eMessage != eILSMessage.GuestLogin
                && eMessage != eILSMessage.GuestChangeGoogleLogin
                && eMessage != eILSMessage.GuestChangeKakaoLogin
                && eMessage != eILSMessage.MyClubTotalData)
            {
                Debug.Log(string.Format("eILSMessage: {0} => szRevMessage: {1}", eMessage, tempStr));
            }

            // RemoveRequest runs for every reply that reached this point, before ResultNumber is
            // looked at. A pending request is therefore cleared whether the server reported
            // success or failure. Only replies dropped by the parse check skip it.
            RemoveRequest(eMessage);

            // ResultNumber and Param are read without the key check used for Message. Every reply
            // that gets this far is expected to carry both, each as integer text or a JSON number.
            string m_strResult = json["ResultNumber"].ToString();
            string m_strParam = json["Param"].ToString();

            // Both values must convert to int. In every case below, m_nResult 0 means success and
            // a positive value means a failure specific to that message. Negative values never
            // reach the switch.
            int m_nResult = System.Convert.ToInt32(m_strResult);
            int m_nParam = System.Convert.ToInt32(m_strParam);

            // A negative result only writes a log line and ends Update: no popup, no error text
            // and no case runs, not even the status popups below. -1000000 gets its own fixed log
            // text. Any other negative value logs the type and the number; a FriendAdd reply with
            // result -5, for instance, logs "Error -> Message:FriendAdd Result:-5".
            if (m_nResult < 0)
            {
                if (m_nResult == -1000000)
                {
                    Debug.Log(string.Format("Server DB Error."));
                }
                else
                {
                    Debug.Log(string.Format("Error -> Message:{0} Result:{1}", eMessage, m_nResult));
                }
                return;
            }

            // In most cases a non-zero result shows GetServerErrorMessage for the message's own
            // enum value plus the result. For a message whose value is V, result 3 selects error
            // entry V+3. The cast cannot fail in C#, so a sum that names no eILSServerErrorMessage
            // member is still passed on. SendChat result 2, SendMemo failures, MatchReward
            // failures and the DuplicateClubName success path add or use other texts.
            switch (eMessage)
            {
                // @note 웹서버 체크
                // @note 웹서버에서 직접 팝업을 띄워줌.
                case eILSMessage.ServerCheck:
                    // The six status messages ignore m_nResult. Any ResultNumber of zero or more
                    // opens the popup, with its own popup id, a popup type and a text that
                    // ILSDataManager looks up by key.
                    ILSSingleton<ILSCtrlManager>.inst.ActivePopup(10000, null, ePopupType.Maintenance, ILSSingleton<ILSDataManager>.inst.GetPopupMessage("maintenance"));
                    break;
                // @note 강제 업데이트 체크
                // @note 웹서버에서 직접 팝업을 띄워줌
                case eILSMessage.VersionUpdate:
                    // The update popup is opened the same way as the maintenance one, with the
                    // Update popup type and the "update" text key.
                    ILSSingleton<ILSCtrlManager>.inst.ActivePopup(20000, null, ePopupType.Update, ILSSingleton<ILSDataManager>.inst.GetPopupMessage("update"));
                    break;
                // @note 어뷰징 유저로 접속이 차단
                // @note 경고와 함께 해당 유저의 MailAddress를 표시해줌.
                case eILSMessage.AccountBlock:
                    // The "block" text serves as a format string: the mail address from ILSGlobal
                    // fills its {0} slot before the warning popup opens.
                    ILSSingleton<ILSCtrlManager>.inst.ActivePopup(30000, null, ePopupType.Warning, string.Format(ILSSingleton<ILSDataManager>.inst.GetPopupMessage("block"), ILSGlobal.GetMailAddress()));
                    break;
                // @note 비정상적인 접속을 함. 접속이 차단
                // @note 접속을 종료하는 팝업을 표시해줌
                case eILSMessage.AbnormalConnect:
                    // Abnormal-connection, duplicate-login and abnormal-message warnings all share
                    // ePopupType.Warning. They differ only in popup id and text key.
                    ILSSingleton<ILSCtrlManager>.inst.ActivePopup(40000, null, ePopupType.Warning, ILSSingleton<ILSDataManager>.inst.GetPopupMessage("abnormal"));
                    break;
                // @note 해당 클럽 명으로 중첩 로그인 차단
                case eILSMessage.DuplicateLogin:
                    ILSSingleton<ILSCtrlManager>.inst.ActivePopup(50000, null, ePopupType.Warning, ILSSingleton<ILSDataManager>.inst.GetPopupMessage("duplicate"));
                    break;
                // @note 비정상적인 메시지 사용
                case eILSMessage.AbnormalMessage:
                    ILSSingleton<ILSCtrlManager>.inst.ActivePopup(60000, null, ePopupType.Warning, ILSSingleton<ILSDataManager>.inst.GetPopupMessage("abnormalMsg"));
                    break;
                // @brief		신규 계정 생성
                // @per			최초 한번만 사용됨.
                case eILSMessage.NewAccount:
                    // On success, CLogin reads the same JsonData. Its Account param becomes the
                    // active account through SetAccount, and its ClubID text, converted to int,
                    // becomes the club id in ILSClubManager. Login, GoogleLogin, KakaoLogin and
                    // the two guest-conversion cases repeat this sequence line for line.
                    if (m_nResult == 0)
                    {
                        CLogin p = new CLogin(json);

                        SetAccount(p.param[(int)eILSMSGLogin.Account]);
                        // ClubID must be integer text. Convert.ToInt32 throws on anything else,
                        // and by then SetAccount has already run with the new account.
                        int clubID = System.Convert.ToInt32(p.param[(int)eILSMSGLogin.ClubID]);

                        ILSSingleton<ILSClubManager>.inst.SetMyClubID(clubID);
                    }
                    else
                    {
                        // Here the error entry is NewAccount's enum value offset by the result,
                        // the same pattern every case below follows.
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                // @brief		로그인
                // @per			Player가 로그인을 할 때 마다 사용됨.
                case eILSMessage.Login:
                    // Every successful plain login overwrites the active account and club id with
                    // the values in the reply, so earlier values are not kept.
                    if (m_nResult == 0)
                    {
                        CLogin p = new CLogin(json);

                        SetAccount(p.param[(int)eILSMSGLogin.Account]);
                        int clubID = System.Convert.ToInt32(p.param[(int)eILSMSGLogin.ClubID]);

                        ILSSingleton<ILSClubManager>.inst.SetMyClubID(clubID);
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                // @brief		구글 로그인
                // @per			Player가 로그인을 할 때 마다 사용됨.
                case eILSMessage.GoogleLogin:
                    // Google sign-in uses the same CLogin field layout as plain login, so the
                    // Account and ClubID indexes are shared.
                    if (m_nResult == 0)
                    {
                        CLogin p = new CLogin(json);

                        SetAccount(p.param[(int)eILSMSGLogin.Account]);
                        int clubID = System.Convert.ToInt32(p.param[(int)eILSMSGLogin.ClubID]);

                        ILSSingleton<ILSClubManager>.inst.SetMyClubID(clubID);
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                // @brief		Kakao 로그인
                // @per			Player가 로그인을 할 때 마다 사용됨.
                case eILSMessage.KakaoLogin:
                    // Kakao sign-in is handled exactly like Google sign-in. Only the message type,
                    // and so the error entry used on failure, differs.
                    if (m_nResult == 0)
                    {
                        CLogin p = new CLogin(json);

                        SetAccount(p.param[(int)eILSMSGLogin.Account]);
                        int clubID = System.Convert.ToInt32(p.param[(int)eILSMSGLogin.ClubID]);

                        ILSSingleton<ILSClubManager>.inst.SetMyClubID(clubID);
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                // @brief		손님 모드 로그인
                // @per			Player가 로그인을 할 때 마다 사용됨.
                case eILSMessage.GuestLogin:
                    // Guest login stores the account and club id in ILSClubManager's static guest
                    // fields instead. Neither SetAccount nor SetMyClubID is called, so the active
                    // account and club id from any earlier login stay as they were.
                    if (m_nResult == 0)
                    {
                        CLogin p = new CLogin(json);

                        ILSClubManager.m_szGuestAccount = p.param[(int)eILSMSGLogin.Account];
                        ILSClubManager.m_iGuestClubID = System.Convert.ToInt32(p.param[(int)eILSMSGLogin.ClubID]);
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                // @note 손님 모드에서 구글 모드로 전환
                case eILSMessage.GuestChangeGoogleLogin:
                // Converting a guest to a Google login installs the returned account and club id
                // as the active ones, like Login. The static guest fields set by GuestLogin are
                // left untouched.
                if (m_nResult == 0)
                {
                        CLogin p = new CLogin(json);

                        SetAccount(p.param[(int)eILSMSGLogin.Account]);
                        int clubID = System.Convert.ToInt32(p.param[(int)eILSMSGLogin.ClubID]);

                        ILSSingleton<ILSClubManager>.inst.SetMyClubID(clubID);
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                // @note 손님 모드에서 Kakao 모드로 전환
                case eILSMessage.GuestChangeKakaoLogin:
                    // The Kakao conversion follows the Google conversion step for step, with its
                    // own error entry on failure.
                    if (m_nResult == 0)
                    {
                        CLogin p = new CLogin(json);

                        SetAccount(p.param[(int)eILSMSGLogin.Account]);
                        int clubID = System.Convert.ToInt32(p.param[(int)eILSMSGLogin.ClubID]);

                        ILSSingleton<ILSClubManager>.inst.SetMyClubID(clubID);
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                // @brief		클럽 생성
                // @per			최초 한번만 사용됨.
                case eILSMessage.CreateClub:
                    // CCreateClub keeps ClubID at an index from its own enum, eILSMSGCreateClub,
                    // apart from the login layout. Only the club id is stored; the active account
                    // is not changed here.
                    if (m_nResult == 0)
                    {
                        CCreateClub p = new CCreateClub(json);
                        int clubID = System.Convert.ToInt32(p.param[(int)eILSMSGCreateClub.ClubID]);

                        ILSSingleton<ILSClubManager>.inst.SetMyClubID(clubID);
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                // @brief		프로필 정보를 로딩
                // @note		프로필 정보가 세팅된 뒤에 UI가 오픈된다.
                // @per			Player가 로그인을 할 때 마다 사용됨.
                case eILSMessage.MyClubTotalData:
                    // The full profile load switches the current panel to Home first. It then
                    // replaces daily counts, club info, player list and price info in
                    // ILSClubManager, all parsed from the one JsonData, in that order.
                    if (m_nResult == 0)
                    {
                        ILSSingleton<ILSPanelManager>.inst.SetCurPanel(eILSPanel.Home);

                        // 유저 데일리 리셋
                        CDaily p0 = new CDaily(json);
                        ILSSingleton<ILSClubManager>.inst.SetDailyCount(p0);
                        // The LoginKey from the daily block is kept in m_szLoginKey on this
                        // object. Each later MyClubTotalData reply overwrites it.
                        m_szLoginKey = p0.param[(int)eILSMSGDaily.LoginKey];

                        // 유저 정보 세팅
                        CClubInfo p1 = new CClubInfo(json);
                        // Club info and players are replaced whole, not merged, so values missing
                        // from this reply are not carried over from earlier data.
                        ILSSingleton<ILSClubManager>.inst.ReplaceMyClub(p1);

                        // 선수 정보 세팅
                        CPlayerList p2 = new CPlayerList(json);
                        ILSSingleton<ILSClubManager>.inst.ReplaceMyPlayerList(p2);

                        // 가격 정보 세팅
                        CPriceInfo p3 = new CPriceInfo(json);
                        ILSSingleton<ILSClubManager>.inst.ReplacePriceInfo(p3);
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                // @brief		내 팀 정보
                case eILSMessage.MyClubData:
                    // Replaces both club info and the whole player list. Many cases below send a
                    // MyClubData request after a change instead of editing local data, so this is
                    // where those changes reach ILSClubManager.
                    if (m_nResult == 0)
                    {
                        CClubInfo p = new CClubInfo(json);
                        ILSSingleton<ILSClubManager>.inst.ReplaceMyClub(p);

                        // 선수 정보 세팅
                        CPlayerList p2 = new CPlayerList(json);
                        ILSSingleton<ILSClubManager>.inst.ReplaceMyPlayerList(p2);
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                // @brief		유저의 가장 기본정보
                case eILSMessage.MyClubInfo:
                    // Replaces only club info and leaves the player list alone. Cases whose
                    // changes touch club-level values, such as introduction text, emblem, uniform,
                    // memos and association membership, request this smaller reply.
                    if (m_nResult == 0)
                    {
                        CClubInfo p = new CClubInfo(json);
                        ILSSingleton<ILSClubManager>.inst.ReplaceMyClub(p);
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                // @brief		현재 서버에 접속하는 유저의 최신 클럽 정보 갱신
                case eILSMessage.MyClubState:
                    // Handled exactly like MyClubInfo. It differs only in being exempt from the
                    // per-reply log above; the UpgradeSocial cases request it.
                    if (m_nResult == 0)
                    {
                        CClubInfo p = new CClubInfo(json);
                        ILSSingleton<ILSClubManager>.inst.ReplaceMyClub(p);
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                // @brief		데일리 미션 등의 보상
                // @note		로그인 중 갱신하는 데이터
                case eILSMessage.MyClubAlarm:
                    // Alarm data is stored in ILSClubManager first. The Home panel then redraws
                    // its alarm display from it, but only when GetEnablePanel returns a Home
                    // panel; otherwise the data simply waits in the manager.
                    if (m_nResult == 0)
                    {
                        CMyClubAlarm p0 = new CMyClubAlarm(json);
                        ILSSingleton<ILSClubManager>.inst.ReplaceMyAlarm(p0);

                        ILSPanelHome p1 = (ILSPanelHome)ILSSingleton<ILSPanelManager>.inst.GetEnablePanel(eILSPanel.Home);

                        if (p1)
                        {
                            p1.UpdateAlarm();
                        }
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                // @brief		경기 진행 중 데일리 미션 등의 보상 값
                case eILSMessage.UpdateMyClubAlarm:
                    // Success changes no state here. Only a non-zero result has a visible effect,
                    // through the common error text.
                    if (m_nResult == 0)
                    {
                        // Flag에 의한 처리는 하지 않는다.
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                case eILSMessage.MyPlayerList:
                    // Replaces the player list alone, leaving club info as it was.
                    if (m_nResult == 0)
                    {
                        CPlayerList p = new CPlayerList(json);
                        ILSSingleton<ILSClubManager>.inst.ReplaceMyPlayerList(p);
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                // @brief		미션 리스트
                case eILSMessage.MyMissionList:
                    // The daily, normal and tutorial parsers each read their own part of the same
                    // JsonData. They are built even when no Mission panel is enabled, and in that
                    // case nothing receives them.
                    if (m_nResult == 0)
                    {
                        CMissionDailyList daily = new CMissionDailyList(json);
                        CMissionList normal = new CMissionList(json);
                        CMissionTutorialList tutorial = new CMissionTutorialList(json);

                        ILSPanelMission p0 = (ILSPanelMission)ILSSingleton<ILSPanelManager>.inst.GetEnablePanel(eILSPanel.Mission);

                        if (p0)
                        {
                            p0.SetMissionListAll(daily, normal, tutorial);
                        }
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                // @brief		채팅 메세지 보내기
                case eILSMessage.SendChat:
                    // Result 0 advances the chat timer. Result 2 means chatting is blocked, with
                    // Param holding the remaining block time in seconds. Any other non-zero result
                    // shows the common error text.
                    if (m_nResult == 0)
                    {
                        // 채팅 타이머 증감
                        ILSSingleton<ILSCtrlManager>.inst.IncreseChatTimer();
                    }
                    else if (m_nResult == 2) // 채팅 차단
                    {
                        int remaintime = m_nParam;

                        // Division and remainder are done in float and truncated by the int cast.
                        // Example: 93784 s gives 1 day with 7384 s left, then 2 hours with 184 s
                        // left, then 3 minutes. Seconds under a full minute are dropped, so 45 s
                        // shows as 0 minutes.
                        int remainday = (int)(remaintime / 86400f);
                        remaintime = (int)(remaintime % 86400f);
                        int remainhour = (int)(remaintime / 3600f);
                        remaintime = (int)(remaintime % 3600f);
                        int remainmin = (int)(remaintime / 60f);
                        string strTime;

                        // Only two units are ever shown. Under an hour, minutes alone with the
                        // "time"/"min" suffix, e.g. 3000 s gives 50 and the suffix. Under a day,
                        // hours and minutes through the "remainTime"/"hour" template. Otherwise
                        // days and hours through the "remainTime"/"day" template, dropping
                        // minutes, e.g. 93784 s gives 1 and 2.
                        if (remainday == 0 && remainhour == 0)
                        {
                            strTime = string.Format("{0}{1}", remainmin, ILSSingleton<ILSDataManager>.inst.GetString("time", "min"));
                        }
                        else if (remainday == 0)
                        {
                            strTime = string.Format(ILSSingleton<ILSDataManager>.inst.GetString("remainTime", "hour"), remainhour, remainmin);
                        }
                        else
                        {
                            strTime = string.Format(ILSSingleton<ILSDataManager>.inst.GetString("remainTime", "day"), remainday, remainhour);
                        }

                        // The chosen time string fills the first slot of the ChatBlocked client
                        // message, which is then shown through ActiveMessage.
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(string.Format(ILSSingleton<ILSDataManager>.inst.GetClientMessage((int)eGameMessage.ChatBlocked_int), strTime));
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                // @brief		채팅 메세지 읽어오기
                case eILSMessage.ChatList:
                    // A successful chat fetch may first trigger a manner point refresh. Param 0 is
                    // then handled as a full load, and 1 or 2 as an update that only tracks the
                    // last chat id. The chat timer is reset at the end either way; other Param
                    // values reset the timer but touch no chat data.
                    if (m_nResult == 0)
                    {
                        // 채팅 타입이 Manager인 경우에 매너 포인트 갱신을 시켜준다.
                        CChatInfo p = new CChatInfo(json);
                        // The value read from the UpdateMannerPoint slot is compared with
                        // eChattingType.Manager. On a match, a manner point request is sent, and
                        // its reply is handled by the UpdateMannerPoint case further down.
                        int chatType = System.Convert.ToInt32(p.param[(int)eILSMSGChatInfo.UpdateMannerPoint]);

                        if (chatType == (int)eChattingType.Manager)
                        {
                            RequestWebServerUpdateMannerPoint();
                        }

                        if (m_nParam == 0) //다 받아오기.
                        {
                            // With Param 0 the whole list goes to ILSCtrlManager.AddChat. This
                            // branch does not update the stored last chat id.
                            CChatList p0 = new CChatList(json);
                            ILSSingleton<ILSCtrlManager>.inst.AddChat(p0);
                        }
                        else if (m_nParam == 1 || m_nParam == 2) // 신규 업데이트.
                        {
                            // With Param 1 or 2 the list is parsed and, when it has entries, the
                            // id of its last entry becomes the stored last chat id. An empty list
                            // leaves it unchanged. This branch does not pass the entries to
                            // AddChat.
                            CChatList p0 = new CChatList(json);
                            if (p0.nCount > 0)
                            {
                                // A stored last chat id of 0 is read as "no chat seen yet". The
                                // client then enters the channel whose name is the "channel"
                                // string for the current channel id. This runs before the id is
                                // updated, so once a non-zero id is stored it does not fire again.
                                if (ILSSingleton<ILSClubManager>.inst.GetLastChatID() == 0)
                                {
                                    int channelID = ILSSingleton<ILSClubManager>.inst.GetChannelID();
                                    ILSGlobal.EnterChannel(ILSSingleton<ILSDataManager>.inst.GetString("channel", channelID));
                                }

                                // ChatID comes from entry nCount-1, e.g. cChat[4] for a list of 5,
                                // and must be integer text.
                                int curChatID = System.Convert.ToInt32(p0.cChat[p0.nCount - 1].param[(int)eILSMSGChat.ChatID]);
                                ILSSingleton<ILSClubManager>.inst.SetLastChatID(curChatID);
                            }
                        }

                        // Reached after every successful ChatList whatever Param was, so the timer
                        // restarts even when no chat branch ran.
                        ILSSingleton<ILSCtrlManager>.inst.ResetChatTimer();
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                // @brief		스쿼드 저장
                case eILSMessage.SaveSquad:
                    // After a squad save, the full club data is requested so the stored squad
                    // matches the server. The tutorial clear request is then sent with the fixed
                    // argument 5007.
                    if (m_nResult == 0)
                    {
                        // 최근 스쿼드 변경으로 인해 업데이트 된 MyClubData를 요청
                        RequestWebServerMyClubData();

                        //Tutorial
                        RequestWebServerMissionTutorialClear(5007);
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                // @brief		상점을 업데이트하기 위한 메세지
                case eILSMessage.ShopList:
                    if (m_nResult == 0)
                    {
                        // Param is passed on as the event timer state. The three lists are parsed
                        // even when the Shop panel is not enabled. When it is, they are applied in
                        // this order: ads info, buy cooldowns, event timer, shop list.
                        int eventTimerState = m_nParam;
                        CAdvertisementList adsInfoList = new CAdvertisementList(json);
                        CShopBuyCoolList buyCool = new CShopBuyCoolList(json);
                        CShopList list = new CShopList(json);

                        // 타입에 따라 각각의 패널에 각각의 데이터를 삽입
                        ILSPanelShop p0 = (ILSPanelShop)ILSSingleton<ILSPanelManager>.inst.GetEnablePanel(eILSPanel.Shop);

                        if (p0)
                        {
                            p0.SetADsInfoList(adsInfoList);
                            p0.SetBuyCool(buyCool);
                            p0.SetEventCool(eventTimerState);
                            p0.SetList(list);
                        }
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                // @brief		Player를 구매
                case eILSMessage.BuyPlayerCard:
                    // The club data refresh is requested before any UI is told, and OnSuccessBuy
                    // always receives 0 as its result here. The bought cards go to the shop
                    // description popup when its GameObject is active. Otherwise they go to the
                    // Shop panel from GetPanel, which is not limited to the enabled panel as
                    // GetEnablePanel is.
                    if (m_nResult == 0)
                    {
                        CPlayerList p = new CPlayerList(json);

                        // 최근 구매로 인해 클럽의 곳간 업데이트 요청
                        RequestWebServerMyClubData();

                        ILSCtrlPopupShopDesc p0 = (ILSCtrlPopupShopDesc)ILSSingleton<ILSCtrlManager>.inst.GetCtrl(eCtrl.PopupShopDesc);

                        if (p0.gameObject.active)
                        {
                            p0.OnSuccessBuy(m_nResult, p);
                        }
                        else
                        {
                            ILSPanelShop p1 = (ILSPanelShop)ILSSingleton<ILSPanelManager>.inst.GetPanel(eILSPanel.Shop);
                            p1.OnSuccessBuy(m_nResult, p);
                        }
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                // @brief		장비를 구매
                case eILSMessage.BuyEquipment:
                    // Same routing as BuyPlayerCard, with the purchased equipment parsed as a
                    // cabinet list instead of a player list.
                    if (m_nResult == 0)
                    {
                        CCabinetList p = new CCabinetList(json);

                        // 최근 구매로 인해 클럽의 곳간 업데이트 요청
                        RequestWebServerMyClubData();

                        ILSCtrlPopupShopDesc p0 = (ILSCtrlPopupShopDesc)ILSSingleton<ILSCtrlManager>.inst.GetCtrl(eCtrl.PopupShopDesc);

                        if (p0.gameObject.active)
                        {
                            p0.OnSuccessBuy(m_nResult, p);
                        }
                        else
                        {
                            ILSPanelShop p1 = (ILSPanelShop)ILSSingleton<ILSPanelManager>.inst.GetPanel(eILSPanel.Shop);
                            p1.OnSuccessBuy(m_nResult, p);
                        }
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                // @brief		GP(Dia) 보석을 구매
                case eILSMessage.BuyGP:
                    // Gem purchases parse nothing from the reply, so OnSuccessBuy receives null.
                    // The description popup is called whether or not its GameObject is active, and
                    // there is no fallback to the Shop panel.
                    if (m_nResult == 0)
                    {
                        // 최근 구매로 인해 클럽의 곳간 업데이트 요청
                        RequestWebServerMyClubData();

                        ILSCtrlPopupShopDesc p0 = (ILSCtrlPopupShopDesc)ILSSingleton<ILSCtrlManager>.inst.GetCtrl(eCtrl.PopupShopDesc);
                        p0.OnSuccessBuy(m_nResult, null);
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                // @brief		GP(Dia) 보석을 구매
                case eILSMessage.BuyGPIOS:
                    // Identical to BuyGP. Only the message type differs, so a failure looks up the
                    // error entry from BuyGPIOS's own value.
                    if (m_nResult == 0)
                    {
                        // 최근 구매로 인해 클럽의 곳간 업데이트 요청
                        RequestWebServerMyClubData();

                        ILSCtrlPopupShopDesc p0 = (ILSCtrlPopupShopDesc)ILSSingleton<ILSCtrlManager>.inst.GetCtrl(eCtrl.PopupShopDesc);
                        p0.OnSuccessBuy(m_nResult, null);
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                // @brief		GP(Dia) 보석을 구매
                case eILSMessage.BuyGPIran:
                    // Identical to BuyGP as well, with its own error entry on failure.
                    if (m_nResult == 0)
                    {
                        // 최근 구매로 인해 클럽의 곳간 업데이트 요청
                        RequestWebServerMyClubData();

                        ILSCtrlPopupShopDesc p0 = (ILSCtrlPopupShopDesc)ILSSingleton<ILSCtrlManager>.inst.GetCtrl(eCtrl.PopupShopDesc);
                        p0.OnSuccessBuy(m_nResult, null);
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                // @brief		SP(캐쉬) 보석을 구매.
                case eILSMessage.BuySP:
                    // Cash gem purchases follow the BuyGP path: club refresh, then OnSuccessBuy
                    // with null.
                    if (m_nResult == 0)
                    {
                        // 최근 구매로 인해 클럽의 곳간 업데이트 요청
                        RequestWebServerMyClubData();

                        ILSCtrlPopupShopDesc p0 = (ILSCtrlPopupShopDesc)ILSSingleton<ILSCtrlManager>.inst.GetCtrl(eCtrl.PopupShopDesc);
                        p0.OnSuccessBuy(m_nResult, null);
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                // @brief		기타 타입의 패키지를 구매.
                case eILSMessage.BuyETC:
                    // Package purchases pass the received item list to the description popup.
                    // Unlike player and equipment purchases, the popup's active state is not
                    // checked and there is no Shop panel fallback.
                    if (m_nResult == 0)
                    {
                        CReceiveItemList p0 = new CReceiveItemList(json);

                        // 최근 구매로 인해 클럽의 곳간 업데이트 요청
                        RequestWebServerMyClubData();

                        ILSCtrlPopupShopDesc p1 = (ILSCtrlPopupShopDesc)ILSSingleton<ILSCtrlManager>.inst.GetCtrl(eCtrl.PopupShopDesc);
                        p1.OnSuccessBuy(m_nResult, p0);
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                // @brief		구글 티켓 시스템 연결
                case eILSMessage.GPTicket:
                    // The ticket data parsed from the reply is handed to the shop description
                    // popup through SetGPTicket, without checking whether the popup is active.
                    if (m_nResult == 0)
                    {
                        CGPTicket p0 = new CGPTicket(json);
                        ILSCtrlPopupShopDesc p1 = (ILSCtrlPopupShopDesc)ILSSingleton<ILSCtrlManager>.inst.GetCtrl(eCtrl.PopupShopDesc);
                        p1.SetGPTicket(p0);
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                // @brief		친구 리스트 가져오기
                case eILSMessage.FriendList:
                    // The friend list types share one shape: parse a CFriendList and, if the
                    // Friend panel is enabled, pass it to the base ILSPanel.SetList. SetList
                    // receives only the list, not which message type produced it.
                    if (m_nResult == 0)
                    {
                        CFriendList p0 = new CFriendList(json);
                        ILSPanel p1 = ILSSingleton<ILSPanelManager>.inst.GetEnablePanel(eILSPanel.Friend);

                        if (p1)
                        {
                            p1.SetList(p0);
                        }
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                // @brief		친구 리스트 (받은 선물함)
                case eILSMessage.FriendReceiveList:
                    // The received-gift list follows the FriendList path exactly, replacing
                    // whatever list the panel showed.
                    if (m_nResult == 0)
                    {
                        CFriendList p0 = new CFriendList(json);
                        ILSPanel p1 = ILSSingleton<ILSPanelManager>.inst.GetEnablePanel(eILSPanel.Friend);

                        if (p1)
                        {
                            p1.SetList(p0);
                        }
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                // @brief		친구 리스트 (친구 요청 목록)
                case eILSMessage.FriendRequestList:
                    // The pending friend request list follows the same path, so the panel shows
                    // whichever list arrived last.
                    if (m_nResult == 0)
                    {
                        CFriendList p0 = new CFriendList(json);
                        ILSPanel p1 = ILSSingleton<ILSPanelManager>.inst.GetEnablePanel(eILSPanel.Friend);

                        if (p1)
                        {
                            p1.SetList(p0);
                        }
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                // @brief		친구 요청
                case eILSMessage.FriendAdd:
                    // With the Friend panel enabled, the result goes to OnFriendResult with the
                    // Addup code. With it closed, the FriendRequest client message is shown
                    // instead, so the user still sees that the request went through.
                    if (m_nResult == 0)
                    {
                        ILSPanelFriend p0 = (ILSPanelFriend)ILSSingleton<ILSPanelManager>.inst.GetEnablePanel(eILSPanel.Friend);

                        if (p0)
                        {
                            p0.OnFriendResult((int)eFriendStateResult.Addup, m_nResult);
                        }
                        else
                        {
                            ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetClientMessage((int)eGameMessage.FriendRequest_int));
                        }
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                // @brief		친구 요청 취소
                case eILSMessage.FriendCancel:
                    // Cancel, Delete, Accept and Reject differ only in the eFriendStateResult code
                    // passed to OnFriendResult. When the Friend panel is not enabled they do
                    // nothing on success, unlike FriendAdd.
                    if (m_nResult == 0)
                    {
                        ILSPanelFriend p0 = (ILSPanelFriend)ILSSingleton<ILSPanelManager>.inst.GetEnablePanel(eILSPanel.Friend);

                        if (p0)
                        {
                            p0.OnFriendResult((int)eFriendStateResult.Cancel, m_nResult);
                        }
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                // @brief		친구 삭제
                case eILSMessage.FriendDelete:
                    // Delete reports through the same callback with the Delete code. No list
                    // refresh is requested here.
                    if (m_nResult == 0)
                    {
                        ILSPanelFriend p0 = (ILSPanelFriend)ILSSingleton<ILSPanelManager>.inst.GetEnablePanel(eILSPanel.Friend);

                        if (p0)
                        {
                            p0.OnFriendResult((int)eFriendStateResult.Delete, m_nResult);
                        }
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                // @brief		친구 수락
                case eILSMessage.FriendAccept:
                    // Accept passes the Accept code. Any list update after it is left to the
                    // panel.
                    if (m_nResult == 0)
                    {
                        ILSPanelFriend p0 = (ILSPanelFriend)ILSSingleton<ILSPanelManager>.inst.GetEnablePanel(eILSPanel.Friend);

                        if (p0)
                        {
                            p0.OnFriendResult((int)eFriendStateResult.Accept, m_nResult);
                        }
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                // @brief		친구 거절
                case eILSMessage.FriendReject:
                    // Reject passes the Reject code. With no enabled Friend panel the success is
                    // silent.
                    if (m_nResult == 0)
                    {
                        ILSPanelFriend p0 = (ILSPanelFriend)ILSSingleton<ILSPanelManager>.inst.GetEnablePanel(eILSPanel.Friend);

                        if (p0)
                        {
                            p0.OnFriendResult((int)eFriendStateResult.Reject, m_nResult);
                        }
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                // @brief		친구 검색
                // @note		친구 검색 결과
                case eILSMessage.FriendSearch:
                    // Search results reuse the friend list path, so they replace whatever list the
                    // Friend panel was showing.
                    if (m_nResult == 0)
                    {
                        CFriendList p0 = new CFriendList(json);
                        ILSPanel p1 = ILSSingleton<ILSPanelManager>.inst.GetEnablePanel(eILSPanel.Friend);

                        if (p1)
                        {
                            p1.SetList(p0);
                        }
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                // @note		친구 추천
                case eILSMessage.FriendRecommend:
                    // Recommendations also arrive as a CFriendList and go to the same SetList
                    // call.
                    if (m_nResult == 0)
                    {
                        CFriendList p0 = new CFriendList(json);
                        ILSPanel p1 = ILSSingleton<ILSPanelManager>.inst.GetEnablePanel(eILSPanel.Friend);

                        if (p1)
                        {
                            p1.SetList(p0);
                        }
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                // @brief		친구 트로피룸 리스트 요청
                case eILSMessage.FriendTrophy:
                    {
                        // The Friend panel hears the result before the branch, so it is told about
                        // failures too. Success needs no further step in this method.
                        ILSPanelFriend p0 = (ILSPanelFriend)ILSSingleton<ILSPanelManager>.inst.GetEnablePanel(eILSPanel.Friend);

                        if (p0)
                        {
                            p0.OnFriendTrophyResult(m_nResult);
                        }

                        if (m_nResult == 0)
                        {

                        }
                        else
                        {
                            ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                        }
                    }
                    break;
                // @brief		친구 경기
                // @note		친구 정보 요청	
                case eILSMessage.FriendMatch:
                    {
                        // The panel first receives the result code for success and failure alike.
                        // On success it then receives the opponent's match stats, club and
                        // players, in that argument order, all three parsed from the same reply.
                        ILSPanelFriend p0 = (ILSPanelFriend)ILSSingleton<ILSPanelManager>.inst.GetEnablePanel(eILSPanel.Friend);

                        if (p0)
                        {
                            p0.OnFreindMatchResult(m_nResult);
                        }

                        if (m_nResult == 0)
                        {
                            CClubInfo p1 = new CClubInfo(json);
                            CPlayerList p2 = new CPlayerList(json);
                            CMatchAddStatsList p3 = new CMatchAddStatsList(json);

                            if (p0)
                            {
                                p0.SetOpponentTeam(p3, p1, p2);
                            }
                        }
                        else
                        {
                            ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                        }
                    }
                    break;
                // @brief		주장임명
                case eILSMessage.RegisterCaptain:
                    // Success needs no action here. Only a failure is shown, through the common
                    // error text.
                    if (m_nResult == 0)
                    {
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                // @brief		감독등급 상승
                case eILSMessage.UpgradeSocial:
                    if (m_nResult == 0)
                    {
                        // The grade change is not applied locally. Club state is requested
                        // instead, and its reply updates club info through the MyClubState case.
                        RequestWebServerMyClubState();
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                // @brief		감독등급 상승 완료
                case eILSMessage.UpgradeSocialComplete:
                    if (m_nResult == 0)
                    {
                        // Completing the grade step refreshes club state the same way as starting
                        // it.
                        RequestWebServerMyClubState();
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                // @brief		완전체 승급
                case eILSMessage.Addup:
                    // Only the first player in the reply is used; cPlayer[0] is read
                    // unconditionally, so the reply must list at least one. The Player panel's
                    // popup shows that card, and the full club data is then requested so the
                    // stored player list catches up.
                    if (m_nResult == 0)
                    {
                        CPlayerList p = new CPlayerList(json);

                        CPlayer p0 = p.cPlayer[0];

                        ILSPanelPlayer p1 = (ILSPanelPlayer)ILSSingleton<ILSPanelManager>.inst.GetEnablePanel(eILSPanel.Player);

                        if (p1)
                        {
                            p1.m_ctrlPopupAddup.OnSuccessAddup(p0);
                        }

                        RequestWebServerMyClubData();
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                // @brief		각성
                case eILSMessage.Combine:
                    // Combine follows the Addup pattern: first player to the Player panel's
                    // combine popup, then a full club data refresh.
                    if (m_nResult == 0)
                    {
                        CPlayerList p = new CPlayerList(json);
                        CPlayer p0 = p.cPlayer[0];

                        ILSPanelPlayer p1 = (ILSPanelPlayer)ILSSingleton<ILSPanelManager>.inst.GetEnablePanel(eILSPanel.Player);

                        if (p1)
                        {
                            p1.m_ctrlPopupCombine.OnSuccessCombine(p0);
                        }

                        RequestWebServerMyClubData();
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                // @brief		강좌 리스트 갱신
                case eILSMessage.TrainingCampList:
                    {
                        // ClubInfo
                        CClubInfo p0 = new CClubInfo(json);
                        // Club info and the player list are replaced before the result is checked.
                        // A reply with a positive result therefore still overwrites both with
                        // whatever it contains, and then also shows the error text.
                        ILSSingleton<ILSClubManager>.inst.ReplaceMyClub(p0);
                        CPlayerList p1 = new CPlayerList(json);
                        ILSSingleton<ILSClubManager>.inst.ReplaceMyPlayerList(p1);

                        if (m_nResult != 0)
                        {
                            ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                        }
                    }
                    break;
                // @brief		강좌 시작
                case eILSMessage.TrainingCamp:
                    // A started session refreshes the whole club data instead of applying the
                    // reply's players locally.
                    if (m_nResult == 0)
                    {
                        // Player
                        CPlayerList p = new CPlayerList(json);
                        RequestWebServerMyClubData();
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                // @brief		강좌 종료
                case eILSMessage.TrainingCampComplete:
                    {
                        // PopupDetail is told the result first, for failure as well as success.
                        // The cancel and early-complete cases further down follow the same pattern
                        // with their own callbacks.
                        ILSCtrlPopupDetail p0 = (ILSCtrlPopupDetail)ILSSingleton<ILSCtrlManager>.inst.GetCtrl(eCtrl.PopupDetail);

                        if (p0 != null)
                        {
                            p0.OnSuccessTrainingCampComplete(m_nResult);
                        }

                        if (m_nResult == 0)
                        {
                            CPlayerList p = new CPlayerList(json);
                        }
                        else
                        {
                            ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                        }
                    }
                    break;
                // @brief		장비 리스트
                case eILSMessage.CabinetList:
                    // Club info is replaced first. The equipment list then goes to the Cabinet
                    // panel when it is enabled, along with a player list refresh, or else to the
                    // cabinet popup. The player list is replaced only in the panel branch.
                    if (m_nResult == 0)
                    {
                        CClubInfo p0 = new CClubInfo(json);
                        ILSSingleton<ILSClubManager>.inst.ReplaceMyClub(p0);

                        CCabinetList p1 = new CCabinetList(json);
                        ILSPanel p2 = ILSSingleton<ILSPanelManager>.inst.GetEnablePanel(eILSPanel.Cabinet);

                        if (p2)
                        {
                            CPlayerList p3 = new CPlayerList(json);
                            ILSSingleton<ILSClubManager>.inst.ReplaceMyPlayerList(p3);
                            p2.SetList(p1);
                        }
                        else
                        {
                            ILSCtrlPopupCabinet p3 = (ILSCtrlPopupCabinet)ILSSingleton<ILSCtrlManager>.inst.GetCtrl(eCtrl.PopupCabinet);
                            if (p3)
                            {
                                p3.SetList(p1);
                            }
                        }
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                // @brief		장비 강화
                case eILSMessage.UpgradeEquipment:
                    // The first cabinet entry and Param go to the item description popup only when
                    // it is active in the hierarchy. Afterwards the cabinet list and the whole
                    // inventory (eILSInventory.None) are requested; their replies land in
                    // CabinetList and InventoryItemList.
                    if (m_nResult == 0)
                    {
                        CCabinetList p0 = new CCabinetList(json);

                        ILSCtrlPopupItemDesc p1 = (ILSCtrlPopupItemDesc)ILSSingleton<ILSCtrlManager>.inst.GetCtrl(eCtrl.PopupItemDesc);

                        if (p1 && p1.gameObject.activeInHierarchy)
                        {
                            p1.OnSuccessUpgrade(p0.cCabinet[0], m_nParam);
                        }

                        // 강화 한 이후에 모든 정보를 갱신한다. 하나로 처리한다.
                        RequestWebServerCabinetList();
                        RequestWebServerInventoryItemList((int)eILSInventory.None);
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                // @brief		장비 판매
                case eILSMessage.SellEquipment:
                    // The item popup is told about the sale only when active in the hierarchy.
                    // Club data is requested either way, so the sale shows in stored data even
                    // with the popup closed.
                    if (m_nResult == 0)
                    {
                        ILSCtrlPopupItemDesc p0 = (ILSCtrlPopupItemDesc)ILSSingleton<ILSCtrlManager>.inst.GetCtrl(eCtrl.PopupItemDesc);

                        if (p0 && p0.gameObject.activeInHierarchy)
                        {
                            p0.OnSuccessSell();
                        }

                        RequestWebServerMyClubData();
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                // @brief		장착된 장비 변경
                case eILSMessage.WearEquipment:
                    // The cabinet popup is notified if it exists. The full club data refresh then
                    // brings both player stats and worn items up to date in one reply.
                    if (m_nResult == 0)
                    {
                        ILSCtrlPopupCabinet p0 = (ILSCtrlPopupCabinet)ILSSingleton<ILSCtrlManager>.inst.GetCtrl(eCtrl.PopupCabinet);

                        if (p0)
                        {
                            p0.OnSuccessEquip();
                        }

                        // 선수의 각종 능력치 변경 및 장착아이템 변경을 동시에.
                        RequestWebServerMyClubData();
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                // @brief		우편 리스트
                case eILSMessage.MailList:
                    // The mail list goes to the Mail panel's base SetList only while that panel is
                    // enabled.
                    if (m_nResult == 0)
                    {
                        CMailList p0 = new CMailList(json);
                        ILSPanel p1 = ILSSingleton<ILSPanelManager>.inst.GetEnablePanel(eILSPanel.Mail);

                        if (p1 != null)
                        {
                            p1.SetList(p0);
                        }
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                // @brief		우편 받기
                case eILSMessage.ReceiveMail:
                    {
                        // The item list is parsed, and the Mail panel told with true for a
                        // receive, before the result is checked, so the panel sees failures too.
                        // On success club info is replaced, and Param 1 also replaces the player
                        // list.
                        CReceiveItemList p = new CReceiveItemList(json);
                        ILSPanelMail p0 = (ILSPanelMail)ILSSingleton<ILSPanelManager>.inst.GetEnablePanel(eILSPanel.Mail);

                        if (p0)
                        {
                            p0.OnSuccessMail(m_nResult, true, p);
                        }

                        if (m_nResult == 0)
                        {
                            CClubInfo p1 = new CClubInfo(json);
                            ILSSingleton<ILSClubManager>.inst.ReplaceMyClub(p1);

                            if (m_nParam == 1)
                            {
                                CPlayerList p2 = new CPlayerList(json);
                                ILSSingleton<ILSClubManager>.inst.ReplaceMyPlayerList(p2);
                            }
                        }
                        else
                        {
                            ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                        }
                    }
                    break;
                // @brief		우편 삭제
                case eILSMessage.DeleteMail:
                    {
                        // The Mail panel is told the result with false and no items, which sets a
                        // delete apart from a receive. Success needs no other step.
                        ILSPanelMail p0 = (ILSPanelMail)ILSSingleton<ILSPanelManager>.inst.GetEnablePanel(eILSPanel.Mail);

                        if (p0)
                        {
                            p0.OnSuccessMail(m_nResult, false, null);
                        }

                        if (m_nResult == 0)
                        {
                        }
                        else
                        {
                            ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                        }
                    }
                    break;
                // @brief		튜토리얼 미션 리스트를 가져오기 위함
                // @note		정보가 들어오면 리스트 갱신
                case eILSMessage.MissionTutorialList:
                    // Each mission list reply updates only its own kind through a SetMissionList
                    // overload, unlike MyMissionList, which sets all three at once.
                    if (m_nResult == 0)
                    {
                        CMissionTutorialList p = new CMissionTutorialList(json);
                        ILSPanelMission p0 = (ILSPanelMission)ILSSingleton<ILSPanelManager>.inst.GetEnablePanel(eILSPanel.Mission);

                        if (p0)
                        {
                            p0.SetMissionList(p);
                        }
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                // @brief		튜토리얼 미션을 완료시킴
                // @note		정보가 들어오면 리스트 갱신
                case eILSMessage.MissionTutorialClear:
                    // Clearing a tutorial mission returns the updated tutorial list, which is
                    // applied the same way as MissionTutorialList.
                    if (m_nResult == 0)
                    {
                        CMissionTutorialList p = new CMissionTutorialList(json);
                        ILSPanelMission p0 = (ILSPanelMission)ILSSingleton<ILSPanelManager>.inst.GetEnablePanel(eILSPanel.Mission);

                        if (p0)
                        {
                            p0.SetMissionList(p);
                        }
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                // @brief		튜토리얼 미션 완료에 따른 보상 생성
                case eILSMessage.MissionTutorialComplete:
                    // The tutorial list request goes out before OnSuccessReward runs. The
                    // refreshed list is applied later, when that reply reaches the
                    // MissionTutorialList case.
                    if (m_nResult == 0)
                    {
                        RequestWebServerMissionTutorialList();

                        ILSPanelMission p0 = (ILSPanelMission)ILSSingleton<ILSPanelManager>.inst.GetEnablePanel(eILSPanel.Mission);

                        if (p0)
                        {
                            p0.OnSuccessReward(m_nResult);
                        }
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                // @brief		데일리 미션 리스트
                // @note		정보가 들어오면 리스트 갱신
                case eILSMessage.MissionDailyList:
                    // Daily missions use the CMissionDailyList overload of SetMissionList, and
                    // only while the Mission panel is enabled.
                    if (m_nResult == 0)
                    {
                        CMissionDailyList p = new CMissionDailyList(json);
                        ILSPanelMission p0 = (ILSPanelMission)ILSSingleton<ILSPanelManager>.inst.GetEnablePanel(eILSPanel.Mission);

                        if (p0)
                        {
                            p0.SetMissionList(p);
                        }
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                // @brief		데일리 미션 완료에 따른 보상 부여
                // @note		보상 부여 후 항상 리스트를 다시 요청한다.
                case eILSMessage.MissionDailyComplete:
                    // Same order as the tutorial reward: list request first, reward callback
                    // second, refreshed list applied by MissionDailyList.
                    if (m_nResult == 0)
                    {
                        RequestWebServerMissionDailyList();
                        ILSPanelMission p0 = (ILSPanelMission)ILSSingleton<ILSPanelManager>.inst.GetEnablePanel(eILSPanel.Mission);

                        if (p0)
                        {
                            p0.OnSuccessReward(m_nResult);
                        }
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                // @brief		일반 미션 리스트
                // @note		정보가 들어오면 리스트 갱신
                case eILSMessage.MissionList:
                    // Normal missions use the CMissionList overload.
                    if (m_nResult == 0)
                    {
                        CMissionList p = new CMissionList(json);
                        ILSPanelMission p0 = (ILSPanelMission)ILSSingleton<ILSPanelManager>.inst.GetEnablePanel(eILSPanel.Mission);

                        if (p0)
                        {
                            p0.SetMissionList(p);
                        }
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                // @brief		일반 미션 완료 처리
                // @note		보상 부여 후 항상 리스트를 다시 요청한다.
                case eILSMessage.MissionComplete:
                    // Normal mission rewards follow the same request-then-notify order, with the
                    // list applied by the MissionList case.
                    if (m_nResult == 0)
                    {
                        RequestWebServerMissionList();
                        ILSPanelMission p0 = (ILSPanelMission)ILSSingleton<ILSPanelManager>.inst.GetEnablePanel(eILSPanel.Mission);

                        if (p0)
                        {
                            p0.OnSuccessReward(m_nResult);
                        }
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                // @brief		아케이드 정보를 가져옴
                case eILSMessage.ArcadeInfo:
                    // Param travels with the arcade list into SetArcadeData. Both are dropped if
                    // the MatchArcade panel is not enabled.
                    if (m_nResult == 0)
                    {
                        CArcadeList p = new CArcadeList(json);
                        ILSPanelMatchArcade p0 = (ILSPanelMatchArcade)ILSSingleton<ILSPanelManager>.inst.GetEnablePanel(eILSPanel.MatchArcade);

                        if (p0)
                        {
                            p0.SetArcadeData(m_nParam, p);
                        }
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                // @brief		아케이드 미션 갱신
                case eILSMessage.ArcadeMissionList:
                    // Arcade missions are replaced on the MatchArcade panel only while it is
                    // enabled.
                    if (m_nResult == 0)
                    {
                        CArcadeMissionList p = new CArcadeMissionList(json);
                        ILSPanelMatchArcade p0 = (ILSPanelMatchArcade)ILSSingleton<ILSPanelManager>.inst.GetEnablePanel(eILSPanel.MatchArcade);

                        if (p0)
                        {
                            p0.SetArcadeMission(p);
                        }
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                // @brief		아케이드 미션 완료
                case eILSMessage.ArcadeMissionClear:
                    // Success needs no action here. A failure shows the common error text.
                    if (m_nResult == 0)
                    {
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                // @brief		아케이드 미션을 완료시키기 위함
                case eILSMessage.ArcadeMissionComplete:
                    // The reward result and Param reach the panel first. Arcade info is then
                    // requested, and its reply refreshes the panel through the ArcadeInfo case.
                    if (m_nResult == 0)
                    {
                        ILSPanelMatchArcade p0 = (ILSPanelMatchArcade)ILSSingleton<ILSPanelManager>.inst.GetEnablePanel(eILSPanel.MatchArcade);

                        if (p0)
                        {
                            p0.OnSuccessGetReward(m_nResult, m_nParam);
                        }

                        RequestWebServerArcadeInfo();
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                // @brief		아케이드 상대방 정보를 갱신
                case eILSMessage.ArcadeMatchTeamInfo:
                    // Arcade opponents arrive as the stats list only, so the one-argument
                    // SetOpponentTeam overload is used, with no club or players.
                    if (m_nResult == 0)
                    {
                        ILSPanelMatchArcade p0 = (ILSPanelMatchArcade)ILSSingleton<ILSPanelManager>.inst.GetEnablePanel(eILSPanel.MatchArcade);
                        CMatchAddStatsList p1 = new CMatchAddStatsList(json);

                        if (p0)
                        {
                            p0.SetOpponentTeam(p1);
                        }
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                // @brief		랭킹 구간을 얻어 옵니다.
                case eILSMessage.LeagueRankerList:
                    // The ranker list goes to the base SetList of the world ranking panel when
                    // that panel is enabled.
                    if (m_nResult == 0)
                    {
                        CWorldRankingRankerList p = new CWorldRankingRankerList(json);

                        ILSPanel p0 = ILSSingleton<ILSPanelManager>.inst.GetEnablePanel(eILSPanel.MatchWorldRaking);

                        if (p0)
                        {
                            p0.SetList(p);
                        }
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                // @brief		상대 찾기
                case eILSMessage.LeagueMatchTeamSearch:
                    {
                        // The find-opponent popup hears the result first, success or not. On
                        // success the opponent goes to the world ranking panel, if enabled, as
                        // stats, club and players.
                        ILSPopupFindOpponent p0 = (ILSPopupFindOpponent)ILSSingleton<ILSCtrlManager>.inst.GetCtrl(eCtrl.PopupFindOpponent);

                        if (p0)
                        {
                            p0.OnSuccessFindOpponent(m_nResult);
                        }

                        if (m_nResult == 0)
                        {
                            CClubInfo p1 = new CClubInfo(json);
                            CPlayerList p2 = new CPlayerList(json);
                            CMatchAddStatsList p3 = new CMatchAddStatsList(json);

                            ILSPanelMatchRanking p5 = (ILSPanelMatchRanking)ILSSingleton<ILSPanelManager>.inst.GetEnablePanel(eILSPanel.MatchWorldRaking);

                            if (p5)
                            {
                                p5.SetOpponentTeam(p3, p1, p2);
                            }
                        }
                        else
                        {
                            ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                        }
                    }
                    break;
                // @brief		프랜들리 경기 상대방 데이터
                case eILSMessage.FriendlyMatchTeamInfo:
                    // This message type takes no action at all, not even on failure.
                    break;
                // @brief		현재 매치에 성공하였고 로딩을 시작하게끔 합니다.
                case eILSMessage.MatchStart:
                    {
                        // On success club info is replaced, and the id of the first match result
                        // is kept in m_nMatchResultID. The live match starts only while
                        // ILSDataManager.bIsRewardDebug is false.
                        if (m_nResult == 0)
                        {
                            CClubInfo p1 = new CClubInfo(json);
                            ILSSingleton<ILSClubManager>.inst.ReplaceMyClub(p1);

                            CMatchResultList p2 = new CMatchResultList(json);
                            // cMatchResult[0] is read unconditionally and its ID must be integer
                            // text.
                            m_nMatchResultID = System.Convert.ToInt32(p2.cMatchResult[0].param[(int)eILSMSGMatchResult.ID]);

                            if (!ILSDataManager.bIsRewardDebug)
                            {
                                ILSSingleton<ILSLiveManager>.inst.MatchStart();
                            }
                        }
                        else
                        {
                            ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                        }
                    }
                    break;
		        // @brief		게임 종료.
                case eILSMessage.MatchGiveup:
                    // Giving up replaces both club info and the player list directly from the
                    // reply, with no follow-up request.
                    if (m_nResult == 0)
                    {
                        CClubInfo p0 = new CClubInfo(json);
                        ILSSingleton<ILSClubManager>.inst.ReplaceMyClub(p0);

                        CPlayerList p1 = new CPlayerList(json);
                        ILSSingleton<ILSClubManager>.inst.ReplaceMyPlayerList(p1);
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                // @brief		매치 결과를 얻어옵니다.
                case eILSMessage.MatchResult:
                    // The parsed list is stored in the static ILSLiveManager.cMatchResultList
                    // before the popup check, so it is kept even when the live result popup is
                    // hidden. Param goes to the popup only when its GameObject is active.
                    if (m_nResult == 0)
                    {
                        CMatchResultList p0 = new CMatchResultList(json);

                        ILSLiveManager.cMatchResultList = p0;

                        ILSCtrlPopupLiveResult p1 = (ILSCtrlPopupLiveResult)ILSSingleton<ILSCtrlManager>.inst.GetCtrl(eCtrl.PopupLiveResult);

                        if (p1.gameObject.active)
                        {
                            p1.OnSetMatchResult(m_nParam);
                        }
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                // @brief		매치 결과에 따른 클럽의 경험치를 얻어옵니다.
                case eILSMessage.MatchResultClubExp:
                    // This club info feeds the result popup only and is not stored in
                    // ILSClubManager. With bIsRewardDebug set, nothing beyond parsing the club
                    // info happens.
                    if (m_nResult == 0)
                    {
                        CClubInfo p0 = new CClubInfo(json);

                        if (!ILSDataManager.bIsRewardDebug)
                        {
                            CMatchExp p1 = new CMatchExp(json);

                            ILSCtrlPopupLiveResult p2 = (ILSCtrlPopupLiveResult)ILSSingleton<ILSCtrlManager>.inst.GetCtrl(eCtrl.PopupLiveResult);

                            if (p2.gameObject.active)
                            {
                                p2.OnSetMatchClubExp(p0, p1);
                            }
                        }
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                // @brief		매치 결과에 따른 선수의 경험치를 얻어옵니다.
                case eILSMessage.MatchResultPlayerExp:
                    // Player experience follows the club experience path: the player list goes
                    // only to the active result popup, and nothing is stored.
                    if (m_nResult == 0)
                    {
                        CPlayerList p0 = new CPlayerList(json);

                        if (!ILSDataManager.bIsRewardDebug)
                        {
                            CMatchExp p1 = new CMatchExp(json);

                            ILSCtrlPopupLiveResult p2 = (ILSCtrlPopupLiveResult)ILSSingleton<ILSCtrlManager>.inst.GetCtrl(eCtrl.PopupLiveResult);

                            if (p2.gameObject.active)
                            {
                                p2.OnSetMatchPlayerExp(p0, p1);
                            }
                        }
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                // @brief		매치 결과에 따른 클럽의 보상리스트를 얻어옵니다.
                case eILSMessage.MatchResultRewardList:
                    // Reward fields are merged into the stored match result rather than replacing
                    // it, so the fields MatchResult stored keep their values.
                    if (m_nResult == 0)
                    {
                        CMatchResultList p0 = new CMatchResultList(json);

                        // If MatchResult has not stored a list yet, this reply's list becomes the
                        // stored one, and the loop below then copies each field onto itself.
                        if (ILSLiveManager.cMatchResultList == null)
                        {
                            ILSLiveManager.cMatchResultList = p0;
                        }

                        // Copies every param index from RewardItem0 through RewardItemParam2,
                        // inclusive, from this reply's first result into the stored first result.
                        for (int i = (int)eILSMSGMatchResult.RewardItem0; i <= (int)eILSMSGMatchResult.RewardItemParam2; i++)
                        {
                            ILSLiveManager.cMatchResultList.cMatchResult[0].param[i] = p0.cMatchResult[0].param[i];
                        }

                        ILSCtrlPopupLiveResult p2 = (ILSCtrlPopupLiveResult)ILSSingleton<ILSCtrlManager>.inst.GetCtrl(eCtrl.PopupLiveResult);

                        if (p2.gameObject.active)
                        {
                            p2.OnSetMatchRewardList();
                        }
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                // @brief		매치 보상의 정보를 수령 완료
                case eILSMessage.MatchReward:
                    // Success replaces club info and passes the received items to the LiveReward
                    // panel.
                    if (m_nResult == 0)
                    {
                        CClubInfo p0 = new CClubInfo(json);
                        ILSSingleton<ILSClubManager>.inst.ReplaceMyClub(p0);

                        CReceiveItemList p1 = new CReceiveItemList(json);

                        ILSPanelLiveReward p2 = (ILSPanelLiveReward)ILSSingleton<ILSPanelManager>.inst.GetEnablePanel(eILSPanel.LiveReward);

                        if (p2)
                        {
                            p2.OnSeccessReceiveItem(p1);
                        }
                    }
                    else
                    {
                        // Failure shows the error text and then also tells the LiveReward panel
                        // through OnFailedReceiveItem. This is one of the few cases with a failure
                        // callback.
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                        ILSPanelLiveReward p0 = (ILSPanelLiveReward)ILSSingleton<ILSPanelManager>.inst.GetEnablePanel(eILSPanel.LiveReward);

                        if (p0)
                        {
                            p0.OnFailedReceiveItem();
                        }
                    }
                    break;
                // @brief		시즌 경기 기록을 가져옴
                case eILSMessage.LeagueSeasonHistory:
                    // Season history goes to the history control inside the ClubManage panel, and
                    // only while that panel is enabled.
                    if (m_nResult == 0)
                    {
                        CWorldRankingSeasonHistoryList p0 = new CWorldRankingSeasonHistoryList(json);

                        ILSPanelClub p = (ILSPanelClub)ILSSingleton<ILSPanelManager>.inst.GetEnablePanel(eILSPanel.ClubManage);

                        if (p)
                        {
                            p.m_ctrlHistory.SetWorldRankingSeasonList(p0);
                        }
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                // @brief		아케이드 이력
                case eILSMessage.ArcadeHistory:
                    // ArcadeHistory, FriendlyHistory, TournamentHistory and the arcade and league
                    // result-list types below take no action on success; only failures show text.
                    if (m_nResult == 0)
                    {
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                // @brief		랭킹전 경기 기록 불러옴.
                case eILSMessage.LeagueHistory:
                    // The ranking panel is fetched with GetPanel, so league history reaches it
                    // even when it is not the enabled panel.
                    if (m_nResult == 0)
                    {
                        CMatchHistoryList matchlist = new CMatchHistoryList(json);

                        ILSPanelMatchRanking p0 = (ILSPanelMatchRanking)ILSSingleton<ILSPanelManager>.inst.GetPanel(eILSPanel.MatchWorldRaking);

                        if (p0 != null)
                        {
                            p0.OnSetLeagueHistory(matchlist);
                        }
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                // @brief		프랜들리전 이력
                case eILSMessage.FriendlyHistory:
                    if (m_nResult == 0)
                    {
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                // @brief		대회전 이력
                case eILSMessage.TournamentHistory:
                    if (m_nResult == 0)
                    {
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                // @brief		아케이드 매치 결과 리스트
                case eILSMessage.ArcadeMatchResultList:
                    // Arcade match result lists take no action on success.
                    if (m_nResult == 0)
                    {
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                // @brief		랭킹전 매치 결과 리스트
                case eILSMessage.LeagueMatchResultList:
                    if (m_nResult == 0)
                    {
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                // @brief		프랜들리전 매치 결과 리스트
                case eILSMessage.FriendlyMatchResultList:
                    // A successful friendly result list leaves all stored data and UI unchanged.
                    if (m_nResult == 0)
                    {
                        CMatchResultList p0 = new CMatchResultList(json);
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                // @brief		토너먼트 매치 결과 리스트
                case eILSMessage.TournamentMatchResultList:
                    // The tournament result list goes to the tournament VS popup whenever GetCtrl
                    // returns one.
                    if (m_nResult == 0)
                    {
                        CTournamentMatchResultList p0 = new CTournamentMatchResultList(json);

                        ILSCtrlPopupTourVS p1 = (ILSCtrlPopupTourVS)ILSSingleton<ILSCtrlManager>.inst.GetCtrl(eCtrl.PopupTourVS);

                        if (p1 != null)
                        {
                            p1.OnSetList(p0);
                        }
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                // @brief		선수 장비 강화
                // @param		m_nResult, m_strParam => Rate
                case eILSMessage.PlayerUpgradeEquipment:
                    // The popup refresh runs as a coroutine started on this ILSWebServer, so it
                    // belongs to this object rather than to the popup. Param, noted above as the
                    // rate, goes to it and to the item popup.
                    if (m_nResult == 0)
                    {
                        ILSCtrlPopupDetail p1 = (ILSCtrlPopupDetail)ILSSingleton<ILSCtrlManager>.inst.GetCtrl(eCtrl.PopupDetail);

                        if (p1)
                        {
                            StartCoroutine(p1.OnUpdatePopupData(eILSMessage.PlayerUpgradeEquipment, m_nParam));
                        }

                        // The first cabinet entry is read unconditionally, so a successful reply
                        // must contain at least one.
                        CCabinetList p2 = new CCabinetList(json);
                        ILSCtrlPopupItemDesc p3 = (ILSCtrlPopupItemDesc)ILSSingleton<ILSCtrlManager>.inst.GetCtrl(eCtrl.PopupItemDesc);

                        if (p3 != null && p3.gameObject.activeInHierarchy)
                        {
                            p3.OnSuccessUpgrade(p2.cCabinet[0], m_nParam);
                        }

                        // Club data and the whole inventory are then refreshed, the same pair the
                        // plain equipment upgrade requests, apart from the cabinet list.
                        RequestWebServerMyClubData();
                        RequestWebServerInventoryItemList((int)eILSInventory.None);
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                // @note		선수 잠재력 변경
                case eILSMessage.ChangePlayerSkill:
                    // -1 is passed where other coroutine calls pass Param, as SocketExpansion and
                    // SocketRemove also do.
                    if (m_nResult == 0)
                    {
                        ILSCtrlPopupDetail p1 = (ILSCtrlPopupDetail)ILSSingleton<ILSCtrlManager>.inst.GetCtrl(eCtrl.PopupDetail);

                        if (p1)
                        {
                            StartCoroutine(p1.OnUpdatePopupData(eILSMessage.ChangePlayerSkill, -1));
                        }

                        RequestWebServerMyClubData();
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                // @brief		토너먼트 정보를 얻어옴
            #region TournamentInfo
                case eILSMessage.TournamentInfo:
                    // Tournament info goes to the MatchTournament panel only while it is enabled.
                    if (m_nResult == 0)
                    {
                        CTournamentInfoList p0 = new CTournamentInfoList(json);

                        ILSPanelMatchTournament p1 = (ILSPanelMatchTournament)ILSSingleton<ILSPanelManager>.inst.GetEnablePanel(eILSPanel.MatchTournament);

                        if (p1)
                        {
                            p1.OnSetInfo(p0);
                        }
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
            #endregion
            // @brief		토너먼트에 도전
            // @note		대회에 참가합니다.
            #region TournamentJoin
                case eILSMessage.TournamentJoin:
                    // The panel hears about the join before club info is replaced from the same
                    // reply.
                    if (m_nResult == 0)
                    {
                        ILSPanelMatchTournament p0 = (ILSPanelMatchTournament)ILSSingleton<ILSPanelManager>.inst.GetEnablePanel(eILSPanel.MatchTournament);

                        if (p0)
                        {
                            p0.OnSuccessJoin(m_nResult);
                        }

                        CClubInfo p1 = new CClubInfo(json);
                        ILSSingleton<ILSClubManager>.inst.ReplaceMyClub(p1);
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
            #endregion
            // @brief		클럽 소개글을 변경
            case eILSMessage.ClubIntroduce:
                    // The "save" message is shown first, then club info is requested so the new
                    // introduction text reaches ILSClubManager.
                    if (m_nResult == 0)
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetClientMessage("save"));

                        RequestWebServerMyClubInfo();
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
            // @brief		선수의 이름을 변경
            case eILSMessage.ChangePlayerName:
                // A player name lives in the player list, so the full club data is requested
                // rather than club info alone.
                if (m_nResult == 0)
                {
                    ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetClientMessage("save"));

                    RequestWebServerMyClubData();
                }
                else
                {
                    ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                }
                break;
            // @brief		새 시즌 알림
            case eILSMessage.NewSeasonAlarm:
                // The new-season data and Param are kept in static fields on ILSPanelHome, so they
                // are held even when no Home panel exists.
                if (m_nResult == 0)
                {
                    CWorldRankingNewSeason p0 = new CWorldRankingNewSeason(json);
                    ILSPanelHome.cNewSeason = p0;
                    ILSPanelHome.iNewSeasonType = m_nParam;
                }
                else
                {
                    ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                }
                break;
            // @brief		선수를 판매
            case eILSMessage.SellPlayerCard:
                // The SaleComplete client message is shown, then club data is requested to remove
                // the sold card from stored data.
                if (m_nResult == 0)
                {
                    ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetClientMessage((int)eGameMessage.SaleComplete_int));

                    RequestWebServerMyClubData();
                }
                else
                {
                    ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                }
                break;
            // @brief		알람창을 닫음.
            case eILSMessage.ReviewAlarm:
                if (m_nResult == 0)
                {

                }
                else
                {
                    ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                }
                break;
            case eILSMessage.FriendInvitation:
                // Club info is replaced from the reply, and Param goes to the Friend panel's
                // invite callback if that panel is enabled.
                if (m_nResult == 0)
                {
                    CClubInfo p0 = new CClubInfo(json);
                    ILSSingleton<ILSClubManager>.inst.ReplaceMyClub(p0);

                    ILSPanelFriend p1 = (ILSPanelFriend)ILSSingleton<ILSPanelManager>.inst.GetEnablePanel(eILSPanel.Friend);

                    if (p1)
                    {
                        p1.OnFriendInviteSuccess(m_nParam);
                    }
                }
                else
                {
                    ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                }
                break;
            case eILSMessage.ChatClubInfo:
                // Club details go to the chatting popup when it exists and its GameObject is
                // active. Otherwise they go to the club info popup, with false as the second
                // argument.
                if (m_nResult == 0)
                {
                    CChatClubInfo p0 = new CChatClubInfo(json);

                    ILSCtrlPopupClubInfo p1 = (ILSCtrlPopupClubInfo)ILSSingleton<ILSCtrlManager>.inst.GetCtrl(eCtrl.PupupClubInfo);

                    ILSCtrlPopupChatting p2 = (ILSCtrlPopupChatting)ILSSingleton<ILSCtrlManager>.inst.GetCtrl(eCtrl.PopupChatting);

                    if (p2 && p2.gameObject.active)
                    {
                        p2.OnClubInfoSuccess(p0);
                    }
                    else
                    {
                        p1.SetClubInfo(p0, false);
                    }
                    
                }
                else
                {
                    ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                }
                break;
            case eILSMessage.DSLeagueInfo:
                // Dream league info goes to the MatchDreamLeague panel only while it is enabled.
                if (m_nResult == 0)
                {
                    CDreamLeagueInfo p0 = new CDreamLeagueInfo(json);
                    ILSPanelMatchDSLeague p1 = (ILSPanelMatchDSLeague)ILSSingleton<ILSPanelManager>.inst.GetEnablePanel(eILSPanel.MatchDreamLeague);
                    if( p1 )
                    {
                        p1.SetDreamLeagueInfo(p0);
                    }
                }
                else
                {
                    ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                }
                break;
            case eILSMessage.DSLeagueClubList:
                // Your own league's club list passes 0 as the second argument, while
                // DSLeagueOtherLeagueInfo below passes Param in that slot.
                if (m_nResult == 0)
                {
                    CDreamLeagueClubList p0 = new CDreamLeagueClubList(json);
                    ILSPanelMatchDSLeague p1 = (ILSPanelMatchDSLeague)ILSSingleton<ILSPanelManager>.inst.GetEnablePanel(eILSPanel.MatchDreamLeague);
                    if( p1 )
                    {
                        p1.SetDSLeagueClubList( p0, 0 );
                    }
                }
                else
                {
                    ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                }
                break;
            case eILSMessage.DSLeagueOtherLeagueInfo:
                // Another league's club list reuses SetDSLeagueClubList, with Param in the second
                // slot.
                if (m_nResult == 0)
                {
                    CDreamLeagueClubList p0 = new CDreamLeagueClubList(json);
                    ILSPanelMatchDSLeague p1 = (ILSPanelMatchDSLeague)ILSSingleton<ILSPanelManager>.inst.GetEnablePanel(eILSPanel.MatchDreamLeague);
                    if( p1 )
                    {
                        p1.SetDSLeagueClubList( p0, m_nParam );
                    }
                }
                else
                {
                    ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                }
                break;
            case eILSMessage.DSLeagueMatchTeamInfo:
                // The dream league opponent arrives with full club and players. The argument order
                // is stats, club, players, as in the other three-argument opponent calls.
                if (m_nResult == 0)
                {
                    CClubInfo p0 = new CClubInfo(json);
                    CPlayerList p1 = new CPlayerList(json);
                    CMatchAddStatsList p2 = new CMatchAddStatsList(json);

                    ILSPanelMatchDSLeague p3 = (ILSPanelMatchDSLeague)ILSSingleton<ILSPanelManager>.inst.GetEnablePanel(eILSPanel.MatchDreamLeague);
                    if( p3 )
                    {
                        p3.SetOpponentTeam(p2, p0, p1);
                    }
                }
                else
                {
                    ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                }
                break;
            case eILSMessage.HomeInfo:
                // Four home summaries are parsed from one reply. The Home panel is fetched with
                // GetPanel, so it is updated even when it is not the enabled panel.
                if (m_nResult == 0)
                {
                    CHomeDreamLeagueInfo p0 = new CHomeDreamLeagueInfo(json);
                    CHomeWorldRankingInfo p1 = new CHomeWorldRankingInfo(json);
                    CHomeChallengeInfo p2 = new CHomeChallengeInfo(json);
                    CHomeTournamentInfoList p3 = new CHomeTournamentInfoList(json);
                    ILSPanelHome p4 = (ILSPanelHome)ILSSingleton<ILSPanelManager>.inst.GetPanel(eILSPanel.Home);
                    if( p4 )
                    {
                        p4.SetMatchInfo(p0, p1, p2, p3);
                    }
                }
                else
                {
                    ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                }
                break;
            case eILSMessage.DSLeagueSeasonHistory:
                // Dream league history goes to the ClubManage panel's history control, next to the
                // world ranking history.
                if (m_nResult == 0)
                {
                    CDreamLeagueSeasonHistoryList p0 = new CDreamLeagueSeasonHistoryList(json);
                    ILSPanelClub p1 = (ILSPanelClub)ILSSingleton<ILSPanelManager>.inst.GetEnablePanel(eILSPanel.ClubManage);
                    if( p1 )
                    {
                        p1.m_ctrlHistory.SetDSLeagueSeasonList(p0);
                    }
                }
                else
                {
                    ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                }
                break;
            case eILSMessage.NewDSSeasonAlarm:
                // Stored in static fields on ILSPanelHome, like NewSeasonAlarm, and held whether
                // or not a Home panel exists.
                if (m_nResult == 0)
                {
                    CDreamLeagueNewSeason p0 = new CDreamLeagueNewSeason(json);
                    ILSPanelHome.cNewDSSeason = p0;
                    ILSPanelHome.iNewDSSeasonType = m_nParam;
                }
                else
                {
                    ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                }
                break;
            case eILSMessage.LeagueInfo:
                // This is where the info request sent after a successful LeagueJoin ends up. The
                // ranking panel is fetched with GetPanel.
                if( m_nResult == 0 )
                {
                    CWorldRankingInfo p0 = new CWorldRankingInfo(json);
                    CWorldRankingDailyList p1 = new CWorldRankingDailyList(json);
                    ILSPanelMatchRanking p2 = (ILSPanelMatchRanking)ILSSingleton<ILSPanelManager>.inst.GetPanel(eILSPanel.MatchWorldRaking);
                    if( p2 )
                    {
                        p2.SetLeagueInfo(p0, p1);
                    }
                }
                else
                {
                    ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                }
                break;
            // @brief 팀이름 변경
                case eILSMessage.ChangeClubName:
                    // The change-name popup is notified without a null or active check, and club
                    // data is then requested.
                    if (m_nResult == 0)
                    {
                        ILSCtrlPopupChangeClubName p0 = (ILSCtrlPopupChangeClubName)ILSSingleton<ILSCtrlManager>.inst.GetCtrl(eCtrl.PopupChangeClubName);
                        p0.OnSuccessChangeClubName();

                        RequestWebServerMyClubData();
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
            // @brief	선수카드 강화
                case eILSMessage.Enhance:
                    // Enhance follows the Addup pattern: first player to the Player panel's
                    // enhance popup, then a full club data refresh.
                    if (m_nResult == 0)
                    {
                        CPlayerList p = new CPlayerList(json);
                        CPlayer p0 = p.cPlayer[0];

                        ILSPanelPlayer p1 = (ILSPanelPlayer)ILSSingleton<ILSPanelManager>.inst.GetEnablePanel(eILSPanel.Player);

                        if (p1)
                        {
                            p1.m_ctrlPopupEnhance.OnSuccessEnhance(p0);
                        }

                        RequestWebServerMyClubData();
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
            // @brief	교체하기 Info 불러오기
                case eILSMessage.ExchangeInfo:
                    // Exchange info goes to the exchange popup inside the Player panel while that
                    // panel is enabled.
                    if (m_nResult == 0)
                    {
                        CExchangeInfo p0 = new CExchangeInfo(json);

                        ILSPanelPlayer p1 = (ILSPanelPlayer)ILSSingleton<ILSPanelManager>.inst.GetEnablePanel(eILSPanel.Player);

                        if (p1)
                        {
                            p1.m_ctrlPopupExchange.OnReciveExchange(p0);
                        }
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
            // @brief	교체하기 ShuffleAcquire
                case eILSMessage.Exchange:
                    // The target card is set on the exchange popup before the new exchange info
                    // arrives, and club data is then refreshed. The first player is read
                    // unconditionally.
                    if (m_nResult == 0)
                    {
                        CPlayerList p = new CPlayerList(json);
                        CPlayer p0 = p.cPlayer[0];
                        CExchangeInfo p2 = new CExchangeInfo(json);

                        ILSPanelPlayer p1 = (ILSPanelPlayer)ILSSingleton<ILSPanelManager>.inst.GetEnablePanel(eILSPanel.Player);

                        if (p1)
                        {
                            p1.m_ctrlPopupExchange.SetVirtualTargetCard(p0);
                            p1.m_ctrlPopupExchange.OnReciveExchange(p2);
                        }
                        
                        RequestWebServerMyClubData();
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
            // @brief	교체 컨펌
                case eILSMessage.ExchangeConfirmation:
                    // Confirmation only requests exchange info again. The popup is updated when
                    // that reply reaches the ExchangeInfo case.
                    if (m_nResult == 0)
                    {
                        RequestWebServerExchangeInfo();
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
            // @brief	교체하기 ShuffleMove
                case eILSMessage.ExchangePlayerShuffle:
                    // The shuffled exchange info is applied, then club info is requested rather
                    // than full club data.
                    if (m_nResult == 0)
                    {
                        CExchangeInfo p0 = new CExchangeInfo(json);

                        ILSPanelPlayer p1 = (ILSPanelPlayer)ILSSingleton<ILSPanelManager>.inst.GetEnablePanel(eILSPanel.Player);

                        if (p1)
                        {
                            p1.m_ctrlPopupExchange.OnReciveExchange(p0);
                        }

                        RequestWebServerMyClubInfo();
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
            // @brief	A매치 정보
                case eILSMessage.ATeamInfo:
                    // Both A-match lists and Param go to the MatchAMatch panel together.
                    if (m_nResult == 0)
                    {
                        CATeamInfoList p0 = new CATeamInfoList(json);
                        CATeamRankerList p1 = new CATeamRankerList(json);

                        ILSPanelMatchAMatch p2 = (ILSPanelMatchAMatch)ILSSingleton<ILSPanelManager>.inst.GetEnablePanel(eILSPanel.MatchAMatch);

                        if( p2 )
                        {
                            p2.SetAMatchList(p0, p1, m_nParam);
                        }
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
            // @brief	A매치 상대방 정보
                case eILSMessage.ATeamMatchTeamInfo:
                    // A-match opponents arrive as stats only, through the one-argument
                    // SetOpponentTeam overload.
                    if (m_nResult == 0)
                    {

                        ILSPanelMatchAMatch p0 = (ILSPanelMatchAMatch)ILSSingleton<ILSPanelManager>.inst.GetEnablePanel(eILSPanel.MatchAMatch);
                        CMatchAddStatsList p1 = new CMatchAddStatsList(json);

                        if (p0)
                        {
                            p0.SetOpponentTeam(p1);
                        }
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
            // @brief	장비 정리하기
                case eILSMessage.SellEquipmentGrade:
                    // Param goes to the sell popup when it is active in the hierarchy. Only the
                    // cabinet list is refreshed afterwards, not club data.
                    if (m_nResult == 0)
                    {
                        ILSCtrlPopupCabinetSell p0 = (ILSCtrlPopupCabinetSell)ILSSingleton<ILSCtrlManager>.inst.GetCtrl(eCtrl.PopupCabinetSell);

                        if (p0 && p0.gameObject.activeInHierarchy)
                        {
                            p0.OnSuccessSell(m_nParam);
                        }

                        // 장비를 팔고 장비 정보를 갱신한다.
                        RequestWebServerCabinetList();
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
            // @brief	선수카드 잠금기능
                case eILSMessage.LockPlayerCard:
                    // Locking changes a card flag, which reaches stored data through a full club
                    // data refresh.
                    if (m_nResult == 0)
                    {
                        RequestWebServerMyClubData();
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
            // @brief TraningCampCancel
                case eILSMessage.TrainingCampCancel:
                {
                    // Cancellation notifies PopupDetail with the result before the branch, as
                    // TrainingCampComplete does.
                    ILSCtrlPopupDetail p0 = (ILSCtrlPopupDetail)ILSSingleton<ILSCtrlManager>.inst.GetCtrl(eCtrl.PopupDetail);

                    if (p0 != null)
                    {
                        p0.OnSuccessTrainingCampCancel(m_nResult);
                    }

                    if (m_nResult == 0)
                    {
                        CPlayerList p = new CPlayerList(json);
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                }
                    break;
            // @brief	이벤트 교환아이템 리스트
                case eILSMessage.EventItemList:
                    // The event exchange list is stored through SetEventInfo in ILSClubManager,
                    // with no UI call here.
                    if (m_nResult == 0)
                    {
                        CEventList p0 = new CEventList(json);
                        ILSSingleton<ILSClubManager>.inst.SetEventInfo(p0);
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
            // @brief	이벤트 교환아이템 구매
                case eILSMessage.EventItemExchange:
                    // Event info is replaced before the event popup is told, using the received
                    // item list from the same reply.
                    if (m_nResult == 0)
                    {
                        CEventList p0 = new CEventList(json);
                        ILSSingleton<ILSClubManager>.inst.SetEventInfo(p0);

                        CReceiveItemList p2 = new CReceiveItemList(json);
                        ILSCtrlPopupEvent p1 = (ILSCtrlPopupEvent)ILSSingleton<ILSCtrlManager>.inst.GetCtrl(eCtrl.PopupEvent);

                        if (p1!= null)
                        {
                            p1.OnSuccessEventItemExchange(p2);
                        }

                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
            // @brief	이벤트 교환아이템 랭킹
                case eILSMessage.EventItemRankList:
                    // The rank list goes to the event popup, which is called without a null check.
                    if (m_nResult == 0)
                    {
                        CEventRankerList p0 = new CEventRankerList(json);

                        ILSCtrlPopupEvent p1 = (ILSCtrlPopupEvent)ILSSingleton<ILSCtrlManager>.inst.GetCtrl(eCtrl.PopupEvent);
                        p1.OnReciveRank(p0);
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
            // @brief	이벤트 교환아이템 랭킹 보상
                case eILSMessage.EventItemRankReward:
                    // The event item list request goes out first, then the popup is told the rank
                    // reward succeeded; the list is refreshed later by EventItemList.
                    if (m_nResult == 0)
                    {
                        RequestWebServerEventItemList();
                        ILSCtrlPopupEvent p1 = (ILSCtrlPopupEvent)ILSSingleton<ILSCtrlManager>.inst.GetCtrl(eCtrl.PopupEvent);
                        p1.OnReciveRankReward();
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
            // @brief	경험치 이전
                case eILSMessage.ExpTransfer:
                    // Experience transfer follows the Addup pattern: first player to the Player
                    // panel's experience popup, then a club data refresh.
                    if (m_nResult == 0)
                    {
                        CPlayerList p = new CPlayerList(json);
                        CPlayer p0 = p.cPlayer[0];

                        ILSPanelPlayer p1 = (ILSPanelPlayer)ILSSingleton<ILSPanelManager>.inst.GetEnablePanel(eILSPanel.Player);

                        if (p1)
                        {
                            p1.m_ctrlPopupExpAdd.OnSuccessExpAdd(p0);
                        }

                        RequestWebServerMyClubData();
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
            // @biref 전술 변경
                case eILSMessage.ChangePrivateTactics:
                    // Club data is requested before the "save" message, the reverse of the order
                    // ClubIntroduce uses.
                    if (m_nResult == 0)
                    {
                        RequestWebServerMyClubData();
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetClientMessage("save"));
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
            // @brief 엠블럼 변경
                case eILSMessage.ChangeEmblem:
                    // Emblem and uniform changes request only MyClubInfo, not full club data.
                    if (m_nResult == 0)
                    {
                        RequestWebServerMyClubInfo();
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetClientMessage("save"));                        
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
            // @brief 유니폼 변경
                case eILSMessage.ChangeUniform:
                    if (m_nResult == 0)
                    {
                        RequestWebServerMyClubInfo();
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetClientMessage("save"));
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
            // @brief TraningCampEarlyWork
                case eILSMessage.TrainingCampEarlyComplete:
                    {
                        // Early completion uses the same OnSuccessTrainingCampComplete callback as
                        // normal completion, called before the result check.
                        ILSCtrlPopupDetail p0 = (ILSCtrlPopupDetail)ILSSingleton<ILSCtrlManager>.inst.GetCtrl(eCtrl.PopupDetail);

                        if( p0 != null )
                        {
                            p0.OnSuccessTrainingCampComplete(m_nResult);
                        }
                        if (m_nResult == 0)
                        {
                            CPlayerList p = new CPlayerList(json);
                        }
                        else
                        {
                            ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                        }
                    }
                    break;
            // @brief 매너 포인트 갱신
                case eILSMessage.UpdateMannerPoint:
                    // This is the reply to the request sent from ChatList. It only replaces club
                    // info and is exempt from the reply log.
                    if (m_nResult == 0)
                    {
                        CClubInfo p0 = new CClubInfo(json);
                        ILSSingleton<ILSClubManager>.inst.ReplaceMyClub(p0);
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
            // @brief 비매너 신고
                case eILSMessage.NoMannerReport:
                    // Reporting needs no action on success.
                    if (m_nResult == 0)
                    {
                       
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
            // @note 버프 이벤트 정보
                case eILSMessage.BuffEventList:
                    // The buff list is stored on ILSClubManager.m_cBuffList whether or not the
                    // Home panel is open. The panel redraws from it only while enabled.
                    if (m_nResult == 0)
                    {
                        CBuffEventInfoList p0 = new CBuffEventInfoList(json);
                        ILSSingleton<ILSClubManager>.inst.m_cBuffList = p0;

                        ILSPanelHome p1 = (ILSPanelHome)ILSSingleton<ILSPanelManager>.inst.GetEnablePanel(eILSPanel.Home);

                        if (p1)
                        {
                            p1.SetEventBuffInfoList(p0);
                        }
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
            // @brief			DreamLeague 선수 기록 리스트
                case eILSMessage.DSLeaguePlayerRecordList:
                    // Dream league and world league player records both go to the same player rank
                    // popup, which is called without a null check.
                    if (m_nResult == 0)
                    {
                        CRecordPlayerList p0 = new CRecordPlayerList(json);
                        ILSCtrlPopupPlayerRank p1 = (ILSCtrlPopupPlayerRank)ILSSingleton<ILSCtrlManager>.inst.GetCtrl(eCtrl.PopupPlayerRank);
                        p1.OnSetList(p0);
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
            // @brief			World League 선수 기록 리스트
                case eILSMessage.LeaguePlayerRecordList:
                    // Same popup and call as DSLeaguePlayerRecordList; only the error entry on
                    // failure differs.
                    if (m_nResult == 0)
                    {
                        CRecordPlayerList p0 = new CRecordPlayerList(json);
                        ILSCtrlPopupPlayerRank p1 = (ILSCtrlPopupPlayerRank)ILSSingleton<ILSCtrlManager>.inst.GetCtrl(eCtrl.PopupPlayerRank);
                        p1.OnSetList(p0);
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
            // @brief	도감 프로필 정보
                case eILSMessage.CollectionInfo:
                    // Collection info goes to ILSIllustratedManager, not to a panel.
                    if (m_nResult == 0)
                    {
                        CCollectionList p0 = new CCollectionList(json);
                        ILSSingleton<ILSIllustratedManager>.inst.OnSetCollectionInfo(p0);
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
            // @brief	도감 카드 등록 리스트
                case eILSMessage.CollectionPlayerList:
                    // The registered card list goes to the illustration control inside the
                    // ClubManage panel.
                    if (m_nResult == 0)
                    {
                        CCollectionPlayerList p0 = new CCollectionPlayerList(json);
                        ILSPanelClub p1 = (ILSPanelClub)ILSSingleton<ILSPanelManager>.inst.GetEnablePanel(eILSPanel.ClubManage);

                        if (p1)
                        {
                            p1.m_ctrlIllust.OnSetCollectionPlayerList(p0);
                        }
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
            // @brief	도감 카드 등록
                case eILSMessage.CollectionPlayerRegister:
                    // Param alone is passed to the illustration control; nothing is parsed from
                    // the reply.
                    if (m_nResult == 0)
                    {
                        ILSPanelClub p1 = (ILSPanelClub)ILSSingleton<ILSPanelManager>.inst.GetEnablePanel(eILSPanel.ClubManage);

                        if (p1)
                        {
                            p1.m_ctrlIllust.OnSetCollectionPlayerRegister(m_nParam);
                        }
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
            // @brief		무한도전
                case eILSMessage.InfinityInfo:
                    // Area info and the area list go to the MatchChallenge panel together.
                    if (m_nResult == 0)
                    {
                        CChallengeInfo p0 = new CChallengeInfo(json);
                        CChallengeAreaInfoList p1 = new CChallengeAreaInfoList(json);

                        ILSPanelMatchInfinity p = (ILSPanelMatchInfinity)ILSSingleton<ILSPanelManager>.inst.GetEnablePanel(eILSPanel.MatchChallenge);

                        if (p)
                        {
                            p.OnSetAreaInfo(p0, p1);
                        }
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
            // @brief		무한도전
                case eILSMessage.InfinityRankerList:
                    // The ranker list goes to the same MatchChallenge panel.
                    if (m_nResult == 0)
                    {
                        CChallengeRankerList p0 = new CChallengeRankerList(json);

                        ILSPanelMatchInfinity p = (ILSPanelMatchInfinity)ILSSingleton<ILSPanelManager>.inst.GetEnablePanel(eILSPanel.MatchChallenge);

                        if (p)
                        {
                            p.OnSetRankerList(p0);
                        }
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
            // @brief		무한도전
                case eILSMessage.InfinityAreaJoin:
                    // Joining an area requests InfinityInfo, whose reply refreshes the panel
                    // through the case above.
                    if (m_nResult == 0)
                    {
                        RequestWebServerInfinityInfo();
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
            // @brief		무한도전 상대방 정보
                case eILSMessage.InfinityMatchTeamInfo:
                    {
                        // The find-opponent popup hears the result first. Param 1 or 2 brings full
                        // club, players and stats; any other value brings stats only, routed to
                        // the one-argument SetOpponentTeam overload.
                        ILSPopupFindOpponent p0 = (ILSPopupFindOpponent)ILSSingleton<ILSCtrlManager>.inst.GetCtrl(eCtrl.PopupFindOpponent);

                        if (p0)
                        {
                            p0.OnSuccessFindOpponent(m_nResult);
                        }

                        if (m_nResult == 0)
                        {
                            if (m_nParam == 1 || m_nParam == 2)
                            {
                                CClubInfo p1 = new CClubInfo(json);
                                CPlayerList p2 = new CPlayerList(json);
                                CMatchAddStatsList p3 = new CMatchAddStatsList(json);

                                ILSPanelMatchInfinity p5 = (ILSPanelMatchInfinity)ILSSingleton<ILSPanelManager>.inst.GetEnablePanel(eILSPanel.MatchChallenge);

                                if (p5)
                                {
                                    p5.SetOpponentTeam(p3, p1, p2);
                                }
                            }
                            else
                            {
                                CMatchAddStatsList p4 = new CMatchAddStatsList(json);

                                ILSPanelMatchInfinity p5 = (ILSPanelMatchInfinity)ILSSingleton<ILSPanelManager>.inst.GetEnablePanel(eILSPanel.MatchChallenge);

                                if (p5)
                                {
                                    p5.SetOpponentTeam(p4);
                                }
                            }
                        }
                        else
                        {
                            ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                        }
                    }
                    break;
            // @brief NewInfinitySeasonAlarm
                case eILSMessage.NewInfinitySeasonAlarm:
                    // Stored in static fields on ILSPanelHome, like the other new-season alarms.
                    if (m_nResult == 0)
                    {
                        CChallengeNewSeason p0 = new CChallengeNewSeason(json);
                        ILSPanelHome.cNewInfinitySeason = p0;
                        ILSPanelHome.iNewInfinitySeasonType = m_nParam;
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
            // @brief	아이템박스 리스트
                case eILSMessage.InventoryItemList:
                    // Replies to every RequestWebServerInventoryItemList call above land here,
                    // whatever inventory type was asked for, and go to SetInvenInfo.
                    if (m_nResult == 0)
                    {
                        CInventoryList p0 = new CInventoryList(json);
                        ILSSingleton<ILSClubManager>.inst.SetInvenInfo(p0);
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
            // @brief	SocketExpasion
                case eILSMessage.SocketExpansion:
                    // The coroutine passes -1, and then club data and only the Socket inventory
                    // are requested.
                    if (m_nResult == 0)
                    {
                        ILSCtrlPopupDetail p0 = (ILSCtrlPopupDetail)ILSSingleton<ILSCtrlManager>.inst.GetCtrl(eCtrl.PopupDetail);

                        if (p0)
                        {
                            StartCoroutine(p0.OnUpdatePopupData(eILSMessage.SocketExpansion, -1));
                        }

                        RequestWebServerMyClubData();
                        RequestWebServerInventoryItemList((int)eILSInventory.Socket);
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
            // @brief	SocketRemove
                case eILSMessage.SocketRemove:
                    // Socket removal refreshes club data but not the inventory.
                    if (m_nResult == 0)
                    {
                        ILSCtrlPopupDetail p0 = (ILSCtrlPopupDetail)ILSSingleton<ILSCtrlManager>.inst.GetCtrl(eCtrl.PopupDetail);

                        if (p0 != null)
                        {
                            StartCoroutine(p0.OnUpdatePopupData(eILSMessage.SocketRemove, -1));
                        }

                        RequestWebServerMyClubData();
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
            // @brief	SocketEnhance
                case eILSMessage.SocketEnhance:
                    // Here Param is passed to the popup's coroutine rather than -1.
                    if (m_nResult == 0)
                    {
                        ILSCtrlPopupDetail p0 = (ILSCtrlPopupDetail)ILSSingleton<ILSCtrlManager>.inst.GetCtrl(eCtrl.PopupDetail);

                        if (p0)
                        {
                            StartCoroutine(p0.OnUpdatePopupData(eILSMessage.SocketEnhance, m_nParam));
                        }

                        RequestWebServerMyClubData();
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
            // @brief CombineEquipment
                case eILSMessage.CombineEquipment:
                    // The combined equipment goes to the Cabinet panel fetched with GetPanel, so
                    // it is delivered even when that panel is not the enabled one.
                    if (m_nResult == 0)
                    {
                        CCabinetList p0 = new CCabinetList(json);

                        ILSPanelCabinet p1 = (ILSPanelCabinet)ILSSingleton<ILSPanelManager>.inst.GetPanel(eILSPanel.Cabinet);

                        if (p1)
                        {
                            p1.OnSuccessCombine(p0);
                        }
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
            // @brief LeagueJoin
                case eILSMessage.LeagueJoin:
                    // The "tour"/"register2" string is shown, then league info is requested.
                    if (m_nResult == 0)
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetString("tour", "register2"));
                        RequestWebServerLeagueInfo();
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                case eILSMessage.LastSeasonRankInfo:
                    // The rank info is kept in ILSClubManager only when its ClubID matches your
                    // own club id. The badge popup is updated for any club while it is active, so
                    // one reply type serves both own and other clubs.
                    if (m_nResult == 0)
                    {
                        CLastSeasonRankInfo p0 = new CLastSeasonRankInfo(json);

                        int clubID = System.Convert.ToInt32(p0.param[(int)eILSMSGLastSeasonRankInfo.ClubID]);
                        if (ILSSingleton<ILSClubManager>.inst.GetMyClubID() == clubID)
                        {
                            ILSSingleton<ILSClubManager>.inst.m_cLastSeasonRankInfo = p0;
                        }

                        ILSCtrlPopupClubInfo p1 = (ILSCtrlPopupClubInfo)ILSSingleton<ILSCtrlManager>.inst.GetCtrl(eCtrl.PupupClubInfo);

                        if (p1 && p1.gameObject.activeInHierarchy)
                        {
                            p1.SetBadgeInfo(p0);
                        }
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                case eILSMessage.AdvertisementList:
                    // The ads list goes to the Home panel only while it is enabled.
                    if (m_nResult == 0)
                    {
                        CAdvertisementList p0 = new CAdvertisementList(json);

                        ILSPanelHome p1 = (ILSPanelHome)ILSSingleton<ILSPanelManager>.inst.GetEnablePanel(eILSPanel.Home);

                        if (p1)
                        {
                            p1.OnAdsList(p0);
                        }
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                case eILSMessage.AdvertisementReward:
                    // The shop list request goes out before the reward items are shown. The
                    // refreshed list arrives later through the ShopList case.
                    if (m_nResult == 0)
                    {
                        RequestWebServerShopList();

                        CReceiveItemList p0 = new CReceiveItemList(json);
                        ILSPanelShop p1 = (ILSPanelShop)ILSSingleton<ILSPanelManager>.inst.GetEnablePanel(eILSPanel.Shop);

                        if (p1)
                        {
                            p1.OnSuccessAdsReward(p0);
                        }
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                case eILSMessage.AssociationInfo:
                    // Both values stay null when the reply has no association. The member list is
                    // read only when an association exists, and only the first entry of each list
                    // is used. A club without an association therefore gives the panel (null,
                    // null).
                    if (m_nResult == 0)
                    {
                        CAssociationInfo p0 = null;
                        CAssociationMember p1 = null;

                        CAssociationInfoList p2 = new CAssociationInfoList(json);

                        if (p2.nCount > 0)
                        {
                            p0 = p2.cAssociationInfo[0];
                            CAssociationMemberList p3 = new CAssociationMemberList(json);
                            if (p3.nCount > 0)
                            {
                                p1 = p3.cAssociationMember[0];
                            }
                        }

                        ILSPanelAssosiation p4 = (ILSPanelAssosiation)ILSSingleton<ILSPanelManager>.inst.GetEnablePanel(eILSPanel.Assosiation);

                        if (p4)
                        {
                            p4.OnReceiveAssociationInfo(p0, p1);
                        }
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                case eILSMessage.AssociationSearchList:
                    // Search results go to the association panel while it is enabled.
                    if (m_nResult == 0)
                    {
                        CAssociationInfoList p0 = new CAssociationInfoList(json);

                        ILSPanelAssosiation p1 = (ILSPanelAssosiation)ILSSingleton<ILSPanelManager>.inst.GetEnablePanel(eILSPanel.Assosiation);

                        if (p1)
                        {
                            p1.OnReceiveAssociationSearchList(p0);
                        }
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                case eILSMessage.AssociationMemberList:
                    // The member list goes to the same panel while it is enabled.
                    if (m_nResult == 0)
                    {
                        CAssociationMemberList p0 = new CAssociationMemberList(json);

                        ILSPanelAssosiation p1 = (ILSPanelAssosiation)ILSSingleton<ILSPanelManager>.inst.GetEnablePanel(eILSPanel.Assosiation);

                        if (p1)
                        {
                            p1.OnReceiveAssociationMemberList(p0);
                        }
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                case eILSMessage.AssociationFound:
                    // Founding, closing, accepting, leaving and donating all touch the club's own
                    // record, so each refreshes club info as well as association info before
                    // showing its message.
                    if (m_nResult == 0)
                    {
                        RequestWebServerMyClubInfo();
                        RequestWebServerAssociationInfo();

                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetClientMessage("foundSuccess"));
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                case eILSMessage.AssociationClose:
                    // Closing follows the founding pattern with the "closureSuccess" text.
                    if (m_nResult == 0)
                    {
                        RequestWebServerMyClubInfo();
                        RequestWebServerAssociationInfo();

                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetClientMessage("closureSuccess"));
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                case eILSMessage.AssociationInvite:
                    // An invite only shows a message; no data is refreshed.
                    if (m_nResult == 0)
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetClientMessage("inviteSuccess"));
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                case eILSMessage.AssociationJoinAccept:
                    // Accepting a join request follows the founding pattern with the
                    // "AcceptSuccess" text.
                    if (m_nResult == 0)
                    {
                        RequestWebServerMyClubInfo();
                        RequestWebServerAssociationInfo();

                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetClientMessage("AcceptSuccess"));
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                case eILSMessage.AssociationExpulsion:
                    // Changes among members refresh association info and the member list instead
                    // of club info.
                    if (m_nResult == 0)
                    {
                        RequestWebServerAssociationInfo();
                        RequestWebServerAssociationMemberList();

                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetClientMessage("releaseSuccess"));
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                case eILSMessage.AssociationLevelUp:
                    // A level-up refreshes association info only.
                    if (m_nResult == 0)
                    {
                        RequestWebServerAssociationInfo();

                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetClientMessage("assLevelUpSuccess"));
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                case eILSMessage.AssociationLeaderChange:
                    // A leader change refreshes info and members, then shows
                    // "authorityChangeSuccess".
                    if (m_nResult == 0)
                    {
                        RequestWebServerAssociationInfo();
                        RequestWebServerAssociationMemberList();

                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetClientMessage("authorityChangeSuccess"));
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                case eILSMessage.AssociationSubLeaderChange:
                    // The sub-leader change shares the leader change's refresh and message.
                    if (m_nResult == 0)
                    {
                        RequestWebServerAssociationInfo();
                        RequestWebServerAssociationMemberList();

                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetClientMessage("authorityChangeSuccess"));
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                case eILSMessage.AssociationNameChange:
                    // A name change refreshes association info and shows the "complete" text.
                    if (m_nResult == 0)
                    {
                        RequestWebServerAssociationInfo();

                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetClientMessage("complete"));
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                case eILSMessage.AssociationNoticeChange:
                    // Notice, introduction and emblem changes only refresh association info and
                    // show no message.
                    if (m_nResult == 0)
                    {
                        RequestWebServerAssociationInfo();
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                case eILSMessage.AssociationIntroduceChange:
                    // Same as the notice change.
                    if (m_nResult == 0)
                    {
                        RequestWebServerAssociationInfo();
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                case eILSMessage.AssociationEmblemChange:
                    // Same as the notice change.
                    if (m_nResult == 0)
                    {
                        RequestWebServerAssociationInfo();
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                case eILSMessage.AssociationJoin:
                    // A join request only confirms sending with the "send" text; no data is
                    // refreshed.
                    if (m_nResult == 0)
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetClientMessage("send"));
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                case eILSMessage.AssociationInviteAccept:
                    // Accepting an invite follows the founding pattern with the "AcceptSuccess"
                    // text.
                    if (m_nResult == 0)
                    {
                        RequestWebServerMyClubInfo();
                        RequestWebServerAssociationInfo();

                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetClientMessage("AcceptSuccess"));
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                case eILSMessage.AssociationLeave:
                    // Leaving follows the founding pattern with the "leaveSuccess" text.
                    if (m_nResult == 0)
                    {
                        RequestWebServerMyClubInfo();
                        RequestWebServerAssociationInfo();

                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetClientMessage("leaveSuccess"));
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                case eILSMessage.AssociationDonation:
                    // A donation follows the founding pattern with the "donationSuccess" text.
                    if (m_nResult == 0)
                    {
                        RequestWebServerMyClubInfo();
                        RequestWebServerAssociationInfo();

                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetClientMessage("donationSuccess"));
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                case eILSMessage.AssociationAttendance:
                    // Attendance only refreshes association info.
                    if (m_nResult == 0)
                    {
                        RequestWebServerAssociationInfo();
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                case eILSMessage.AssociationBuildingInfo:
                    // Building info is stored on ILSClubManager first, so both panel refreshes
                    // below read the new data.
                    if (m_nResult == 0)
                    {
                        CAssociationBuildingInfo p0 = new CAssociationBuildingInfo(json);
                        ILSSingleton<ILSClubManager>.inst.cAssociationBuildingInfo = p0;

                        // 협회 건물 정보갱신시 협회 패널 이펙트 갱신
                        {
                            ILSPanelAssosiation p1 = (ILSPanelAssosiation)ILSSingleton<ILSPanelManager>.inst.GetEnablePanel(eILSPanel.Assosiation);
                            if (p1)
                            {
                                p1.OnReceiveAssociationBuff();
                            }
                        }

                        // 협회 건물 정보갱신시 홈패널 이펙트 갱신
                        {
                            ILSPanelHome p1 = (ILSPanelHome)ILSSingleton<ILSPanelManager>.inst.GetEnablePanel(eILSPanel.Home);
                            if (p1)
                            {
                                p1.SetAssosiationBuffInfoList();
                            }
                        }

                        // Param 0 clears the invitation flag and any other value sets it; 3, for
                        // example, gives true.
                        ILSSingleton<ILSClubManager>.inst.m_bAssosiationInvitate = (m_nParam == 0) ? false : true;
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                case eILSMessage.AssociationBuildingUpgrade:
                    // An upgrade requests building info, whose reply reaches the
                    // AssociationBuildingInfo case, and shows "assUpgradeCompl".
                    if (m_nResult == 0)
                    {
                        RequestWebServerAssociationBuildingInfo();

                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetClientMessage("assUpgradeCompl"));
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                case eILSMessage.AssociationBuildingBuff:
                    // Buff changes request building info without a message.
                    if (m_nResult == 0)
                    {
                        RequestWebServerAssociationBuildingInfo();
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                case eILSMessage.AssociationShopList:
                    // Association shop items reuse CShopList and go to the association panel.
                    if (m_nResult == 0)
                    {
                        CShopList p0 = new CShopList(json);

                        ILSPanelAssosiation p1 = (ILSPanelAssosiation)ILSSingleton<ILSPanelManager>.inst.GetEnablePanel(eILSPanel.Assosiation);

                        if (p1)
                        {
                            p1.OnReceiveAssociationShopList(p0);
                        }
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                case eILSMessage.AssociationBuyItem:
                    // A purchase refreshes association info only.
                    if (m_nResult == 0)
                    {
                        RequestWebServerAssociationInfo();
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                case eILSMessage.MemoList:
                    // The memo list goes to the memo popup, which is called without a null check.
                    if (m_nResult == 0)
                    {
                        CMemoList p0 = new CMemoList(json);

                        ILSCtrlPopupMemo p1 = (ILSCtrlPopupMemo)ILSSingleton<ILSCtrlManager>.inst.GetCtrl(eCtrl.PopupMemoList);
                        p1.SetList(p0);
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                case eILSMessage.SendMemo:
                    // On success club info is refreshed, "send" is shown and the send popup is
                    // told.
                    if (m_nResult == 0)
                    {
                        RequestWebServerMyClubInfo();
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetClientMessage("send"));

                        ILSCtrlPopupEMail p1 = (ILSCtrlPopupEMail)ILSSingleton<ILSCtrlManager>.inst.GetCtrl(eCtrl.PopupMemoSend);
                        p1.OnSuccessSend();
                    }
                    else
                    {
                        // A failure shows the client "errSendMemo" text instead of the index-based
                        // server error text.
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetClientMessage("errSendMemo"));
                    }
                    break;
                case eILSMessage.ReadMemo:
                    // The memo detail goes to the read popup without a null check.
                    if (m_nResult == 0)
                    {
                        CMemoDetail p0 = new CMemoDetail(json);

                        ILSCtrlPopupEMailRead p1 = (ILSCtrlPopupEMailRead)ILSSingleton<ILSCtrlManager>.inst.GetCtrl(eCtrl.PopupMemoRead);
                        p1.SetPopup(p0);
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                case eILSMessage.DeleteMemo:
                    // Deletion needs no action on success.
                    if (m_nResult == 0)
                    {

                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                case eILSMessage.UsingAutoMatch:
                    // Only the AutoMatch inventory is refreshed.
                    if (m_nResult == 0)
                    {
                        RequestWebServerInventoryItemList((int)eILSInventory.AutoMatch);
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                case eILSMessage.EventMatchCool:
                    // The cooldown data goes to the Home panel only while it is enabled.
                    if (m_nResult == 0)
                    {
                        CEventMatchCool p0 = new CEventMatchCool(json);

                        ILSPanelHome p1 = (ILSPanelHome)ILSSingleton<ILSPanelManager>.inst.GetEnablePanel(eILSPanel.Home);

                        if (p1)
                        {
                            p1.UpdateEventMatchCool(p0);
                        }
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                case eILSMessage.Decomposition:
                    // Decomposition, evolution and detaching equipment each refresh full club
                    // data.
                    if (m_nResult == 0)
                    {
                        RequestWebServerMyClubData();
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                case eILSMessage.Evolution:
                    // The first player is read unconditionally before the refresh request.
                    if (m_nResult == 0)
                    {
                        CPlayerList p = new CPlayerList(json);
                        CPlayer p0 = p.cPlayer[0];

                        RequestWebServerMyClubData();
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                case eILSMessage.DetachEquipment:
                    // Detaching equipment refreshes full club data, like decomposition.
                    if (m_nResult == 0)
                    {
                        RequestWebServerMyClubData();
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                case eILSMessage.BingoInfo:
                    // Bingo info, player list and line list are stored together through a single
                    // ILSClubManager call.
                    if (m_nResult == 0)
                    {
                        CBingoInfo p0 = new CBingoInfo(json);

                        CBingoPlayerList p1 = new CBingoPlayerList(json);
                        CBingoLineList p2 = new CBingoLineList(json);

                        ILSSingleton<ILSClubManager>.inst.SetEventBingoInfo(p0, p1, p2);
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                case eILSMessage.BingoLineComplete:
                    if (m_nResult == 0)
                    {
						// Completing a line requests bingo info and shows the "receiveMail" text.
						RequestWebServerBingoInfo();
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetClientMessage("receiveMail"));
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                case eILSMessage.HeroUpgrade:
                    // The first player goes to the upgrade popup when it is active in the
                    // hierarchy, then club data is refreshed.
                    if (m_nResult == 0)
                    {
                        CPlayerList p = new CPlayerList(json);
                        CPlayer p0 = p.cPlayer[0];

                        ILSCtrlPopupUpgrade p1 = (ILSCtrlPopupUpgrade)ILSSingleton<ILSCtrlManager>.inst.GetCtrl(eCtrl.PopupUpgrade);

                        if (p1 && p1.gameObject.activeInHierarchy)
                        {
                            p1.OnSuccessUpgrade(p0);
                        }

                        RequestWebServerMyClubData();
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                case eILSMessage.SellPlayerCardGrade:
                    // Success needs no action here.
                    if (m_nResult == 0)
                    {
                        
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                case eILSMessage.UsingMatchPoints:
                    // Using match points or conditions refreshes club info and, if the arcade
                    // panel is enabled, restarts its auto match.
                    if(m_nResult == 0)
                    {
                        RequestWebServerMyClubInfo();

                        ILSPanelMatchArcade panelArcade = (ILSPanelMatchArcade)ILSSingleton<ILSPanelManager>.inst.GetEnablePanel(eILSPanel.MatchArcade);
                        if (panelArcade)
                        {
                            panelArcade.RestartAutoMatch();
                        }
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                case eILSMessage.UsingConditions:
                    // Same steps as UsingMatchPoints.
                    if(m_nResult == 0)
                    {
                        RequestWebServerMyClubInfo();

                        ILSPanelMatchArcade panelArcade = (ILSPanelMatchArcade)ILSSingleton<ILSPanelManager>.inst.GetEnablePanel(eILSPanel.MatchArcade);
                        if (panelArcade)
                        {
                            panelArcade.RestartAutoMatch();
                        }
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                case eILSMessage.ExchangeShuffleLock:
                    // The exchange info goes to the Player panel's exchange popup. The inventory
                    // request then passes the literal 104 as its type argument.
                    if (m_nResult == 0)
                    {
                        CExchangeInfo p0 = new CExchangeInfo(json);

                        ILSPanelPlayer p1 = (ILSPanelPlayer)ILSSingleton<ILSPanelManager>.inst.GetEnablePanel(eILSPanel.Player);

                        if (p1)
                        {
                            p1.m_ctrlPopupExchange.OnReciveExchange(p0);
                        }
                        RequestWebServerInventoryItemList(104);
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                case eILSMessage.AuctionInfo:
                    // AuctionInfo and AuctionRegisterList both parse a CAuctionRegisterList, but
                    // they call different setters on the auction panel.
                    if (m_nResult == 0)
                    {
                        CAuctionRegisterList p0 = new CAuctionRegisterList(json);
                        ILSPanelAuction p1 = (ILSPanelAuction)ILSSingleton<ILSPanelManager>.inst.GetEnablePanel(eILSPanel.Auction);
                        if (p1)
                        {
                            p1.SetAuctionData(p0);
                        }
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                case eILSMessage.AuctionRegister:
                    // The player list popup is told first, then club data and auction info are
                    // requested.
                    if (m_nResult == 0)
                    {
                        ILSCtrlPopupPlayerList p0 = (ILSCtrlPopupPlayerList)ILSSingleton<ILSCtrlManager>.inst.GetCtrl(eCtrl.PopupPlayerList);
                        if(p0)
                        {
                            p0.OnSuccessRegister();
                        }
                        RequestWebServerMyClubData();
                        RequestWebServerAuctionInfo();
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                case eILSMessage.AuctionRegisterCancel:
                    // Cancelling needs no action on success.
                    if (m_nResult == 0)
                    {
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                case eILSMessage.AuctionRegisterList:
                    // Registered auction entries go to SetAuctionRegisterData.
                    if (m_nResult == 0)
                    {
                        CAuctionRegisterList p0 = new CAuctionRegisterList(json);
                        ILSPanelAuction p1 = (ILSPanelAuction)ILSSingleton<ILSPanelManager>.inst.GetEnablePanel(eILSPanel.Auction);
                        if (p1)
                        {
                            p1.SetAuctionRegisterData(p0);
                        }
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                case eILSMessage.AuctionTender:
                    // The tender popup is told, then club data is refreshed.
                    if (m_nResult == 0)
                    {
                        ILSCtrlPopupAuctionTenderList p0 = (ILSCtrlPopupAuctionTenderList)ILSSingleton<ILSCtrlManager>.inst.GetCtrl(eCtrl.PopupAuctionTenderList);
                        if (p0)
                        {
                            p0.OnSuccessAuctionTender();
                        }
                        
                        RequestWebServerMyClubData();
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                case eILSMessage.AuctionTenderList:
                    // The tender list goes to the tender popup whenever GetCtrl returns one.
                    if (m_nResult == 0)
                    {
                        CAuctionTenderList p0 = new CAuctionTenderList(json);
                        ILSCtrlPopupAuctionTenderList p1 = (ILSCtrlPopupAuctionTenderList)ILSSingleton<ILSCtrlManager>.inst.GetCtrl(eCtrl.PopupAuctionTenderList);
                        if(p1)
                        {
                            p1.SetList(p0);
                        }
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;

                case eILSMessage.AuctionCloseList:
                    // Closed auctions go to the auction panel's SetAuctionCloseData.
                    if (m_nResult == 0)
                    {
                        CAuctionCloseList p0 = new CAuctionCloseList(json);
                        ILSPanelAuction p1 = (ILSPanelAuction)ILSSingleton<ILSPanelManager>.inst.GetEnablePanel(eILSPanel.Auction);
                        if(p1)
                        {
                            p1.SetAuctionCloseData(p0);
                        }
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;

                case eILSMessage.DeleteAccount:
                    // The local Login.inl file is overwritten with an empty string and the
                    // application quits. Application.Quit has no effect inside the Unity editor.
                    if (m_nResult == 0)
                    {
                        ILSFile.Write("Login.inl", string.Empty);
                        Application.Quit();
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                case eILSMessage.ChatBlock:
                    // A chat block needs no action on success.
                    if (m_nResult == 0)
                    {

                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                case eILSMessage.ReceiveCoupon:
                    // The coupon popup is told of success without a null check.
                    if (m_nResult == 0)
                    {
                        ILSCtrlPopupCoupon p0 = (ILSCtrlPopupCoupon)ILSSingleton<ILSCtrlManager>.inst.GetCtrl(eCtrl.PopupCoupon);
                        p0.OnSuccessConpon();
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                case eILSMessage.PriceInfo:
                    // The same price data that MyClubTotalData stores at login, replaced on its
                    // own here.
                    if(m_nResult == 0)
                    {
                        CPriceInfo p0 = new CPriceInfo(json);
                        ILSSingleton<ILSClubManager>.inst.ReplacePriceInfo(p0);
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                    break;
                case eILSMessage.GCMRegister:
                    // Registering and unregistering need no action on success.
                    if (m_nResult == 0)
                    {

                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                break;
                case eILSMessage.GCMUnregister:
                    // Same as GCMRegister.
                    if (m_nResult == 0)
                    {

                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                break;
                case eILSMessage.DuplicateClubName:
                    // Param 0 means the name is free: the create panel receives true and the
                    // available message is shown. Param 1 gives false and the already-exists
                    // message. Any other Param gives false and no message.
                    if (m_nResult == 0)
                    {
                        ILSPanelCreateClub p0 = (ILSPanelCreateClub)ILSSingleton<ILSPanelManager>.inst.GetPanel(eILSPanel.CreateClub);
                        if (p0)
                        {
                            p0.OnDuplicateClubNameSuccess((m_nParam == 0)?true:false);
                        }

                        if( m_nParam == 0 )
                        {
                            ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage(eILSServerErrorMessage.DuplicateClubName_AvailableClubName));
                        }
                        else if( m_nParam == 1 )
                        {
                            ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage(eILSServerErrorMessage.DuplicateClubName_AlreadyExist));
                        }
                    }
                    else
                    {
                        ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetServerErrorMessage((eILSServerErrorMessage)((int)eMessage + m_nResult)));
                    }
                break;
            }
        }
    }
}
