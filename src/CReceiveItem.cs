/*
 * One element of the ReceiveItemList array, read by index; the empty constructor gives an array of
 * null fields to fill by hand.
 */
using LitJson;

/// <summary>One received item (eILSMSGReceiveItem).</summary>
public class CReceiveItem : CMessageBase {
	string	szIndex = "ReceiveItemList";
	public	CReceiveItem(){ param = new string[(int)eILSMSGReceiveItem.Num]; }
	public	CReceiveItem(JsonData jData, int nArrayIndex){ SetData(jData, szIndex, (int)eILSMSGReceiveItem.Num, nArrayIndex); }
}
