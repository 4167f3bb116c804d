/// <summary>
/// Twelve fields, ChatID at 0 to ChatMsg at 11; Num equals 12, the field count.
/// </summary>
public enum eILSMSGChat
{
    ChatID = 0,

    ChannelID,

    ChatType,

    SendClubID,

    SendClubName,

    SendClubNation,

    SendClubBadge,

    ReceiveClubID,

    ReceiveClubName,

    ReceiveAssociationID,

    ReceiveAssociationName,

    ChatMsg,

    Num
}
