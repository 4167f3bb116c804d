/// <summary>
/// Eight buff event IDs numbered from 1, so SocketEnhance is 8.
/// </summary>
public enum eILSBuffEventID
{
    ClubEXP = 1,

    PlayerEXP,

    MatchResultSP,

    PlayerAddup,

    PlayerCombine,

    EquipUpgrade,

    EquipCombine,

    SocketEnhance
}
