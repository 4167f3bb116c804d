/// <summary>
/// The club's emblem picker: a part's tab lists the emblems of that part that ILSEmblemManager has
/// released, rows named after their index; a pick shows on the preview, OK saves the packed value.
/// </summary>
public class ILSCtrlPopupEmblem : ILSCtrlPopupBase
{
	public ILSCtrlEmblem	m_ctrlEmblem;
	public ILSCtrlList		m_ctrlView;
	public UILabel			m_pfItem;

	int[]		m_iPart = new int[(int)eEmblemPart.Num];
	eEmblemPart	m_ePart;

	public void SetPopup()
	{
		int iEmblem = ILSClubManager.inst.GetTeamEmblem();
		for (int i = 0; i < m_iPart.Length; i++)
			m_iPart[i] = ILSEmblemManager.inst.GetEmblemPart((eEmblemPart)i, iEmblem);
		m_ctrlEmblem.SetEmblem(iEmblem);
		m_pfItem.gameObject.SetActive(false);
		Open();
		OnClickPart((int)eEmblemPart.BG);
	}

	void OnClickPart(int iPart)
	{
		m_ePart = (eEmblemPart)iPart;
		m_ctrlView.DeleteAllItem();
		m_ctrlView.BeginAdd();
		for (int i = 0; ILSDataManager.inst.GetEmblemData(iPart, i).szSpriteName != null; i++)
		{
			if (ILSEmblemManager.inst.IsRelease(m_ePart, i))
				m_ctrlView.AddLabel(m_pfItem, i.ToString(), ILSDataManager.inst.GetEmblemData(iPart, i).szSpriteName);
		}
		m_ctrlView.EndAdd();
	}

	// Only an emblem the open part lists is taken.
	void OnClickItem(int iIndex)
	{
		if (!m_ctrlView.GetListItem(iIndex))
			return;
		m_iPart[(int)m_ePart] = iIndex;
		m_ctrlEmblem.SetEmblemPreview(m_ePart, iIndex);
	}

	void OnClickOK()
	{
		int iEmblem = 0;
		for (int i = m_iPart.Length - 1; i >= 0; i--)
			iEmblem = iEmblem * 100 + m_iPart[i];
		ILSWebServer.inst.RequestWebServerChangeEmblem(iEmblem);
		OnClickExit();
	}
}
