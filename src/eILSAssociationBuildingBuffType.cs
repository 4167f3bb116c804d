/// <summary>
/// Five buff durations, from 6 to 48 hours, numbered 0 to 4.
/// </summary>
public enum eILSAssociationBuildingBuffType
{
    Buff6Hour = 0,

    Buff12Hour,

    Buff24Hour,

    Buff36Hour,

    Buff48Hour
}
