/// <summary>Columns of the player record under the club manager's names.</summary>
public enum eILSClubPlayer
{
	/// <summary>
	/// Each name is an alias for a player column; Condition, for example, reads the Retire column.
	/// </summary>
	PlayerID = (int)eILSMSGPlayer.ID,
	CardGrade = (int)eILSMSGPlayer.Grade,
	CardLvl = (int)eILSMSGPlayer.Level,
	SquadIndex = (int)eILSMSGPlayer.Formation,
	TacticsIndex = (int)eILSMSGPlayer.PrivateTactics,
	BackOrder = (int)eILSMSGPlayer.No,
	SoulBoostlist = (int)eILSMSGPlayer.Enhance,
	Condition = (int)eILSMSGPlayer.Retire,
	/// <summary>
	/// The three training counts are the TrainingCampPn columns 1 to 3.
	/// </summary>
	MatchTrainingCount = (int)eILSMSGPlayer.TrainingCampPn1,
	WarmUpTrainingCount = (int)eILSMSGPlayer.TrainingCampPn2,
	PlayTrainingCount = (int)eILSMSGPlayer.TrainingCampPn3,
}
