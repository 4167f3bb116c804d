/*
 * Wraps the ReceiveItemList array as CReceiveItem records in array order; an empty array gives
 * nCount 0 and no records.
 */
using LitJson;

public class CReceiveItemList {
	string		szIndex = "ReceiveItemList";
	public	CReceiveItem[]	cReceiveItem;
	public	int		nCount;

	public	CReceiveItemList(JsonData jData){
		nCount		= jData[szIndex].Count;
		cReceiveItem	= new CReceiveItem[nCount];
		for(int i=0; i<nCount; ++i)
			cReceiveItem[i] = new CReceiveItem(jData, i);
	}
}
