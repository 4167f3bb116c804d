/// <summary>
/// Four fields numbered 0 to 3; Num is 4.
/// </summary>
public enum eILSMSGCreateClub
{
    Account = 0,

    ClubID,

    ClubName,

    CreateTime,

    Num
}
