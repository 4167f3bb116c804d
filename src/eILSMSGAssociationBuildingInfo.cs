/// <summary>
/// After ID, Name and Contribution, five buildings each precede their Time field, filling 3 to 12;
/// Num is 13.
/// </summary>
public enum eILSMSGAssociationBuildingInfo
{
    ID = 0,

    Name,

    Contribution,

    FootballStadium,

    FootballStadiumTime,

    TrainingCenter,

    TrainingCenterTime,

    TicketOffice,

    TicketOfficeTime,

    HallOfFame,

    HallOfFameTime,

    ClubOffice,

    ClubOfficeTime,

    Num
}
