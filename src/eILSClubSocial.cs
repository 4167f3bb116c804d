/// <summary>
/// None is 0, three social kinds take 1 to 3, and Count is 4.
/// </summary>
public enum eILSClubSocial
{
    None = 0,

    Sponser,

    Stadium,

    Staff,

    Count
}
