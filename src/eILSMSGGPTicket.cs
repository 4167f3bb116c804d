/// <summary>
/// Three fields numbered 0 to 2; Num is 3.
/// </summary>
public enum eILSMSGGPTicket
{
    ID = 0,

    GPTicket,

    GPID,

    Num
}
