using LitJson;

/// <summary>Result of the last challenge season (eILSMSGChallengeNewSeason).</summary>
public class CChallengeNewSeason : CMessageBase {
	string	szIndex = "ChallengeNewSeason";
	public	CChallengeNewSeason(JsonData jData){ SetData(jData, szIndex, (int)eILSMSGChallengeNewSeason.Num); }
}
