/// <summary>Columns of the tournament record read by the tournament panel.</summary>
public enum eILSTTParam
{
	/// <summary>
	/// Each value is the column number of the eILSMSGTournamentInfo field it names, so the panel
	/// reads the tournament record by these.
	/// </summary>
	TTParam_State = (int)eILSMSGTournamentInfo.Open,
	TTParam_Join = (int)eILSMSGTournamentInfo.Join,
	TTParam_Round = (int)eILSMSGTournamentInfo.Round,
	TTParam_AwayClubID = (int)eILSMSGTournamentInfo.MatchClubID,
	TTParam_AwayClubName = (int)eILSMSGTournamentInfo.MatchClubName,
	TTParam_Rank = (int)eILSMSGTournamentInfo.Rank,
	/// <summary>
	/// Despite their names, AwayResult reads the winner club ID column and Award reads the winner
	/// club name column.
	/// </summary>
	TTParam_AwayResult = (int)eILSMSGTournamentInfo.WinnerClubID,
	TTParam_Award = (int)eILSMSGTournamentInfo.WinnerClubName,
}
