/// <summary>Using-item slots by their club column; ClubTime is the subscription.</summary>
public enum eItemIdx
{
	ClubTime = (int)eILSMSGClubInfo.SubscriptionCool,
}
