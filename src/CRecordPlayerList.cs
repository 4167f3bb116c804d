/*
 * Wraps the RecordPlayerList array as CRecordPlayer records in array order; an empty array gives
 * nCount 0 and no records.
 */
using LitJson;

public class CRecordPlayerList {
	string		szIndex = "RecordPlayerList";
	public	CRecordPlayer[]	cRecordPlayer;
	public	int		nCount;

	public	CRecordPlayerList(JsonData jData){
		nCount		= jData[szIndex].Count;
		cRecordPlayer	= new CRecordPlayer[nCount];
		for(int i=0; i<nCount; ++i)
			cRecordPlayer[i] = new CRecordPlayer(jData, i);
	}
}
