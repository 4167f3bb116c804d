/*
 * Builds one CMatchAddStats per element of the MatchAddStatsList array, each reading its own
 * record by index.
 */
using LitJson;

public class CMatchAddStatsList {
	string		szIndex = "MatchAddStatsList";
	public	CMatchAddStats[]	cMatchAddStats;
	public	int		nCount;

	public	CMatchAddStatsList(JsonData jData){
		nCount		= jData[szIndex].Count;
		cMatchAddStats	= new CMatchAddStats[nCount];
		for(int i=0; i<nCount; ++i)
			cMatchAddStats[i] = new CMatchAddStats(jData, i);
	}
}
