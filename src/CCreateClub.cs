/*
 * Copies the CreateClub array's fields into param as strings, eILSMSGCreateClub.Num of them.
 */
using LitJson;

/// <summary>Create-club reply (eILSMSGCreateClub).</summary>
public class CCreateClub : CMessageBase {
	string	szIndex = "CreateClub";
	public	CCreateClub(JsonData jData){ SetData(jData, szIndex, (int)eILSMSGCreateClub.Num); }
}
