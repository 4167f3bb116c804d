/*
 * Lists a club's match history in a scroll list built from a hidden template row.
 */
using ILoveSoccer;

public class ILSCtrlLeaugeHistory: ILSCtrl
{
    public ILSCtrlItemLeagueHistory m_pfItem;

    public ILSCtrlList m_ctrlView;

    public UnityEngine.Transform m_trmZeroHistory;

    CMatchHistoryList m_cMatchHistoryList;

    void Awake()
    {
        // The template is hidden so that only its copies appear in the list.
        m_pfItem.gameObject.SetActive(false);
    }

    public void SetPopup(CMatchHistoryList cMatchHistoryList)
    {
        m_cMatchHistoryList = cMatchHistoryList;

        // The list is cleared and rebuilt between BeginAdd and EndAdd, with each copy named by its
        // index and filled from one history entry. The empty marker shows when no child is
        // visible, and the grid is arranged last.
        m_ctrlView.DeleteAllItem();
        m_ctrlView.BeginAdd();
        for (int i = 0; i < m_cMatchHistoryList.nCount; i++)
        {
            UnityEngine.GameObject temp = m_ctrlView.Adding(m_pfItem.gameObject);
            temp.name = string.Format("{0}", i);
            ILSCtrlItemLeagueHistory tempItem = temp.GetComponent<ILSCtrlItemLeagueHistory>();
            tempItem.SetData(m_cMatchHistoryList.cMatchHistory[i]);
        }
        m_ctrlView.EndAdd();

        m_trmZeroHistory.gameObject.SetActive(((m_ctrlView.GetVisibleChildCount() > 0) ? false :true));

        ILoveSoccer.ILSGridController.ArrangeGrid(m_ctrlView.m_grid, true);
    }
}
