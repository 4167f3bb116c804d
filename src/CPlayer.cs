using LitJson;

/// <summary>One player card (eILSMSGPlayer).</summary>
public class CPlayer : CMessageBase {
	string	szIndex = "PlayerList";
	public	CPlayer(){ param = new string[(int)eILSMSGPlayer.Num]; }
	public	CPlayer(JsonData jData, int nArrayIndex){ SetData(jData, szIndex, (int)eILSMSGPlayer.Num, nArrayIndex); }

	/// <summary>A new card of the club for the card popup, at level 1; only these fields are set.</summary>
	public	void		SetPlayerData(int nClubID, string szClubName, string szPlayerName, int iKind, int iGrade){
		param[(int)eILSMSGPlayer.ClubID]	= string.Format("{0}", nClubID);
		param[(int)eILSMSGPlayer.ClubName]	= szClubName;
		param[(int)eILSMSGPlayer.Name]		= szPlayerName;
		param[(int)eILSMSGPlayer.License]	= string.Format("{0}", iKind);
		param[(int)eILSMSGPlayer.Grade]		= string.Format("{0}", iGrade);
		param[(int)eILSMSGPlayer.Level]		= "1";
	}
}
