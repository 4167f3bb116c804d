/// <summary>
/// The club's uniform picker: the uniform sets that ILSUniformManager has released, rows named
/// after the set; the one picked is saved.
/// </summary>
public class ILSCtrlPopupUniform : ILSCtrlPopupBase
{
	public ILSCtrlList	m_ctrlView;
	public UILabel		m_pfItem;

	public void SetPopup()
	{
		m_pfItem.gameObject.SetActive(false);
		m_ctrlView.DeleteAllItem();
		m_ctrlView.BeginAdd();
		for (int i = 0; ILSUniformManager.inst.IsRelease(i); i++)
			m_ctrlView.AddLabel(m_pfItem, i.ToString(), i.ToString());
		m_ctrlView.EndAdd();
		Open();
	}

	// Only a set the list offers is taken.
	void OnClickItem(int iUniform)
	{
		if (!m_ctrlView.GetListItem(iUniform))
			return;
		ILSWebServer.inst.RequestWebServerChangeUniform(iUniform);
		OnClickExit();
	}
}
