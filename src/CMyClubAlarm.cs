using LitJson;

/// <summary>Alarm flags of the club (eILSMSGMyClubAlarm).</summary>
public class CMyClubAlarm : CMessageBase {
	string	szIndex = "MyClubAlarm";
	public	CMyClubAlarm(JsonData jData){ SetData(jData, szIndex, (int)eILSMSGMyClubAlarm.Num); }
}
