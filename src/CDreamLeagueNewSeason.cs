using LitJson;

/// <summary>Result of the last dream league season (eILSMSGDreamLeagueNewSeason).</summary>
public class CDreamLeagueNewSeason : CMessageBase {
	string	szIndex = "DreamLeagueNewSeason";
	public	CDreamLeagueNewSeason(JsonData jData){ SetData(jData, szIndex, (int)eILSMSGDreamLeagueNewSeason.Num); }
}
