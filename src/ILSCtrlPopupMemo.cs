/// <summary>
/// The memos received, a row a memo named after its ID: reading one opens it, deleting removes its row;
/// Write opens a new memo.
/// </summary>
public class ILSCtrlPopupMemo : ILSCtrlPopupBase
{
	public ILSCtrlList m_ctrlView;
	public ILSCtrlItemMemo m_pfItem;

	void Awake()
	{
		m_pfItem.gameObject.SetActive(false);
	}

	public void SetPopup()
	{
		m_ctrlView.DeleteAllItem();
		Open();
		ILSWebServer.inst.RequestWebServerMemoList();
	}

	public void SetList(CMemoList cMemoList)
	{
		m_ctrlView.DeleteAllItem();
		m_ctrlView.BeginAdd();
		for (int i = 0; i < cMemoList.nCount; ++i)
		{
			ILSCtrlItemMemo item = m_ctrlView.Adding(m_pfItem.gameObject).GetComponent<ILSCtrlItemMemo>();
			item.name = cMemoList.cMemo[i].param[(int)eILSMSGMemo.ID];
			item.SetMemoData(cMemoList.cMemo[i]);
			item.m_btnGet.target = item.m_btnDel.target = gameObject;
		}
		m_ctrlView.EndAdd();
	}

	void OnClickMemoGet(int iMemoID)
	{
		ILSWebServer.inst.RequestWebServerReadMemo(iMemoID);
	}

	void OnClickMemoDel(int iMemoID)
	{
		ILSWebServer.inst.RequestWebServerDeleteMemo(iMemoID);
		m_ctrlView.DeleteItem(iMemoID);
	}

	void OnClickWrite()
	{
		((ILSCtrlPopupEMail)ILSCtrlManager.inst.GetCtrl(eCtrl.PopupMemoSend)).SetPopup(string.Empty);
	}
}
