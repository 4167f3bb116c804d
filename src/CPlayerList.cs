/*
 * Wraps the PlayerList array as CPlayer records in array order; the empty constructor leaves
 * cPlayer null and nCount 0.
 */
using LitJson;

public class CPlayerList {
	string		szIndex = "PlayerList";
	public	CPlayer[]	cPlayer;
	public	int		nCount;

	public	CPlayerList(){}

	public	CPlayerList(JsonData jData){
		nCount		= jData[szIndex].Count;
		cPlayer	= new CPlayer[nCount];
		for(int i=0; i<nCount; ++i)
			cPlayer[i] = new CPlayer(jData, i);
	}
}
