using LitJson;

/// <summary>Result of the last world ranking season (eILSMSGWorldRankingNewSeason).</summary>
public class CWorldRankingNewSeason : CMessageBase {
	string	szIndex = "WorldRankingNewSeason";
	public	CWorldRankingNewSeason(JsonData jData){ SetData(jData, szIndex, (int)eILSMSGWorldRankingNewSeason.Num); }
}
