/// <summary>
/// Four tutorial kinds with fixed values 0 to 3.
/// </summary>
public enum eCtrlTutorialType
{
    Basic = 0,
    Sub = 1,
    Interact = 2,
    Timeout = 3,
};
