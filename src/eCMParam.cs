/// <summary>Columns shared by the mission records: ID, count, state (completed ID for achievements).</summary>
public enum eCMParam
{
	CMParam_MissionID = 0,
	CMParam_MissionCount = 1,
	CMParam_State = 2,
	CMParam_TargetCount = 1,
	CMParam_CompleteMissionID = 2,
}
