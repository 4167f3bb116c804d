using LitJson;

/// <summary>Club card shown from the chat (eILSMSGChatClubInfo).</summary>
public class CChatClubInfo : CMessageBase {
	string	szIndex = "ChatClubInfo";
	public	CChatClubInfo(JsonData jData){ SetData(jData, szIndex, (int)eILSMSGChatClubInfo.Num); }
}
