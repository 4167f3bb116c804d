using LitJson;

/// <summary>Login reply: the account and its club ID (eILSMSGLogin).</summary>
public class CLogin : CMessageBase {
	string	szIndex = "Login";
	public	CLogin(JsonData jData){ SetData(jData, szIndex, (int)eILSMSGLogin.Num); }
}
