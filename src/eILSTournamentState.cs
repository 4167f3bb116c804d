/// <summary>Tournament state; 0 is not open.</summary>
public enum eILSTournamentState
{
	EntryDay = 1,
	Proceeding,
	Closed,
}
