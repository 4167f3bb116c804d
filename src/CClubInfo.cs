using LitJson;

/// <summary>The club record (eILSMSGClubInfo); ReplaceMyClub marks it dirty for the panels.</summary>
public class CClubInfo : CDirtyFlag {
	string	szIndex = "ClubInfo";
	public	CClubInfo(){ param = new string[(int)eILSMSGClubInfo.Num]; }
	public	CClubInfo(JsonData jData){ SetData(jData, szIndex, (int)eILSMSGClubInfo.Num); }
}
