/// <summary>
/// Chat kinds in bands: 0 to 2, Notice 10, SystemNotice 11, Boast 20.
/// </summary>
public enum eILSChatType
{
    Normal = 0,

    Whisper,

    Association,

    Notice = 10,

    SystemNotice,

    Boast = 20
}
