/// <summary>Item type of the mission reward box.</summary>
public enum eStageReward
{
	MISSION3 = 51,
}
