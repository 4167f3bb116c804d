using LitJson;

/// <summary>One player of a league record list (eILSMSGRecordPlayer).</summary>
public class CRecordPlayer : CMessageBase {
	string	szIndex = "RecordPlayerList";
	public	CRecordPlayer(JsonData jData, int nArrayIndex){ SetData(jData, szIndex, (int)eILSMSGRecordPlayer.Num, nArrayIndex); }
}
