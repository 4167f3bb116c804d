/// <summary>Mission ID / 1000 - 1; 0 is daily.</summary>
public enum eILSMissionType
{
	Type_Achieve = 1,
	Type_Achieve2,
	Type_History,
	Type_Tutorial,
}
