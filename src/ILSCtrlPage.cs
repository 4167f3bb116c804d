/// <summary>
/// Page number and the page buttons of a paged list; pages count from 0.
/// </summary>
public class ILSCtrlPage : ILSCtrl
{
	public UILabel			m_lblPage;
	public UIImageButton	m_btnPageDown;
	public UIImageButton	m_btnPageUp;

	public void SetPage(int currentPage, int maxPage)
	{
		m_lblPage.text = string.Format("{0}/{1}", currentPage + 1, maxPage + 1);
		m_btnPageDown.isEnabled = currentPage > 0;
		m_btnPageUp.isEnabled = currentPage < maxPage;
	}
}
