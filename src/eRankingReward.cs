/// <summary>Item types of the ranking reward mails; WORLD + 1 is the second place.</summary>
public enum eRankingReward
{
	WORLD = 41,
	DREAM1 = 43,
	DREAM2,
}
