/// <summary>
/// Friend states spaced by ten: None 0, Complete 10, Request 20, Receive 30.
/// </summary>
public enum eILSFriendState
{
    None = 0,

    Complete = 10,

    Request = 20,

    Receive = 30
}
