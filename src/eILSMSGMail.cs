/// <summary>
/// Eight fields, ID at 0 to RemainTime at 7; Num is 8.
/// </summary>
public enum eILSMSGMail
{
    ID = 0,

    ClubID,

    SendUserName,

    Title,

    ItemID,

    ItemCount,

    Param,

    RemainTime,

    Num
}
