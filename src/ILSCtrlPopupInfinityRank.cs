/*
 * A ranking popup with tabs. Each tab click asks the server for that tab's ranker list, and
 * OnSetList shows the popup and rebuilds the list from the reply.
 */
using UnityEngine;

public class ILSCtrlPopupInfinityRank : ILSCtrl 
{
    public ILSCtrlList m_ctrlView;
    public ILSCtrlItemRankFriend m_prefab;
    public ILSCtrlTabButton[] m_btnTabs;
    public UILabel m_lblTitle;

    private int m_iLeagueType;
    private int m_iCurrentMainTab;


    public void SetPopup()
    {
        // Opens on tab 1 by default.
        m_iCurrentMainTab = 1;
        OnClickTab(m_iCurrentMainTab);
    }

    public void OnClickTab( int idx )
    {
        m_iCurrentMainTab = idx;
        // The first argument is fixed at 0 and the tab index is passed through.
        ILSSingleton<ILSWebServer>.inst.RequestWebServerChallengeRankerList( 0, idx );
    }


    public void OnSetList( CChallengeRankerList cChallengeRankerList )
    {
        gameObject.SetActive(true);
        ILSSingleton<ILSCtrlManager>.inst.SetCollider(gameObject);
        m_ctrlView.DeleteAllItem();

        m_ctrlView.BeginAdd();
        for (int i = 0; i < cChallengeRankerList.nCount; ++i)
		{	
            CChallengeRanker cChallengeRanker = cChallengeRankerList.cChallengeRanker[i];

			GameObject obj = m_ctrlView.Adding( m_prefab.gameObject );
			// Each item is named from param 2 of its ranker entry.
			obj.name = cChallengeRanker.param[2];
			ILSCtrlItemRankFriend listItem = obj.gameObject.GetComponent<ILSCtrlItemRankFriend>();
            listItem.SetData(cChallengeRanker);
		}
        m_ctrlView.EndAdd();


        ILoveSoccer.ILSGridController.ArrangeGrid(m_ctrlView.m_grid, true);
    }

    private void OnClickExit()
    {
        // Resets toggle group 88 before hiding, then releases the input collider that OnSetList
        // set.
        ILSPanel.InitToggle( 88 );
        transform.gameObject.SetActive(false);
        ILSSingleton<ILSCtrlManager>.inst.ReleaseCollider(gameObject);
    }
};
