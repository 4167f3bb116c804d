using LitJson;

/// <summary>
/// Base of the reply records: a record is a JSON array of string fields under its key, a list an
/// array of such records; param[n] holds field n.
/// </summary>
public class CMessageBase {
	public	string[]	param;

	public	void	SetData(JsonData jData, string szIndex, int nCount){ Read(jData[szIndex], nCount); }
	public	void	SetData(JsonData jData, string szIndex, int nCount, int nArrayIndex){ Read(jData[szIndex][nArrayIndex], nCount); }

	void			Read(JsonData jRecord, int nCount){
		param = new string[nCount];
		for(int i=0; i<nCount; ++i)
			param[i] = jRecord[i].ToString();
	}
}
