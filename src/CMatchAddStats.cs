using LitJson;

/// <summary>Stat bonus of one opponent player (eILSMSGMatchAddStats).</summary>
public class CMatchAddStats : CMessageBase {
	string	szIndex = "MatchAddStatsList";
	public	CMatchAddStats(JsonData jData, int nArrayIndex){ SetData(jData, szIndex, (int)eILSMSGMatchAddStats.Num, nArrayIndex); }
}
