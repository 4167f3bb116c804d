using LitJson;

/// <summary>Daily state and the login key, read with MyClubTotalData (eILSMSGDaily).</summary>
public class CDaily : CMessageBase {
	string	szIndex = "Daily";
	public	CDaily(JsonData jData){ SetData(jData, szIndex, (int)eILSMSGDaily.Num); }
}
