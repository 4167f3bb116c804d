/// <summary>
/// A single field, UpdateMannerPoint at 0, so Num is 1.
/// </summary>
public enum eILSMSGChatInfo
{
    UpdateMannerPoint = 0,

    Num
}
