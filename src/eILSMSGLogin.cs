/// <summary>
/// Account is 0 and ClubID is 1, so Num is 2.
/// </summary>
public enum eILSMSGLogin
{
    Account = 0,

    ClubID,

    Num
}
