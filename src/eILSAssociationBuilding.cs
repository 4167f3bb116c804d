/// <summary>
/// None is 0, five buildings take 1 to 5, and Count is 6.
/// </summary>
public enum eILSAssociationBuilding
{
    None = 0,

    FootballStadium,

    TrainingCenter,

    TicketOffice,

    HallOfFame,

    ClubOffice,

    Count
}
