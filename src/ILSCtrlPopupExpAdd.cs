/*
 * Collects player cards into up to 20 slots to feed their experience into one target player, and
 * previews the resulting level and SP cost. AddCard and DeleteCard move cards between the panel
 * list and the slots and keep m_AddedExp and m_AddedSP as running totals. SetObtainExp turns those
 * totals into the projected level through CalcExpectedLevel. Apply asks for confirmation, then
 * sends the slot card IDs to the server. OnSuccessExpAdd blocks further adding until SetData is
 * called again.
 */
using UnityEngine;
using System.Collections;
using System;

public class ILSCtrlPopupExpAdd : ILSCtrl
{
    public ILSCtrlField m_ctrlField;
    public ILSCtrlCard m_fpCardDetail;
    public UILabel m_lblCurLevel;
    public UILabel m_lblNextLevel;
    public UILabel m_lblCurExp;
    public UILabel m_lblExpUp;
    public UILabel m_lblPrice;
    public UIImageButton m_btnApply;
    public ILSCtrlAbiltySlider m_ctrlSliderExp;

    private const int m_iSlotMax = 20;
    /// <summary>
    /// Running totals of experience gained and SP cost for the cards now in slots, looked up per
    /// card by grade.
    /// </summary>
    private int m_AddedExp = 0;
    private int m_AddedSP = 0;
    /// <summary>
    /// Set after a successful transfer and cleared by SetData; while set, AddCard ignores clicks.
    /// </summary>
    private bool bWait = false;
    private int m_playerIndex = 0;
    /// <summary>
    /// True when the projected level has reached the max level, which stops more cards from being
    /// added.
    /// </summary>
    private bool m_bIsMax = false;

    override protected void OnEnable()
    {
        base.OnEnable();

        UpdateButton();
        OnCompleteAnim();
    }

    // 선수 카드 추가
    public void AddCard(ref ILSCtrlCard srcPlayer, ILSPanelPlayer panel)
    {
        // The checks run in order: waiting for SetData, already at max, source card hidden
        // (already in a slot), no empty slot. Any one of them leaves the state unchanged.
        if (bWait)
        {
            return;
        }

        if (m_bIsMax)
        {
            ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetString("serverMsg", "2") );
            return;
        }

        if (!srcPlayer.gameObject.active)
        {
            return;
        }

        Transform trmEmptySlotPos = null;
        // Takes the first slot without a card, in slot name order from Slot1.
        for (int i = 0; i < m_ctrlField.GetGridRoot().childCount; i++)
        {
            GameObject obj = m_ctrlField.GetListItem(string.Format("Slot{0}", i + 1));
            ILSCtrlFieldItem sHandle = obj.GetComponent<ILSCtrlFieldItem>();
            if( sHandle.GetCard() == null )
            {
                trmEmptySlotPos = sHandle.m_trmCardPos;
                break;
            }
        }

        if( trmEmptySlotPos == null )
        {
            return;
        }

        // The source stays in the panel list but is hidden. DeleteCard and ClearCard bring it back
        // by ID.
        srcPlayer.gameObject.SetActive(false);

        GameObject obj2 = m_ctrlField.AddItem(ILSSingleton<ILSCardManager>.inst.m_pfCardSlot.gameObject);
        obj2.SetActive(true);

        // card setting

        ILSCtrlCard sHandle2 = obj2.GetComponent<ILSCtrlCard>();

        sHandle2.SetRollPosition( eILSRollPos.None );
        sHandle2.SetPlayerData( eDisplayCardType.Slot, srcPlayer.GetIndex(), panel.gameObject, panel.m_ctrlView );

        sHandle2.transform.parent = trmEmptySlotPos;
        sHandle2.transform.localScale = Vector3.one;
        sHandle2.transform.localPosition = Vector3.zero;

        ILoveSoccer.ILSGridController.ArrangeGrid( panel.m_ctrlView.m_grid, false );
        ILoveSoccer.ILSGridController.ArrangeGrid( m_ctrlField.m_grid, false );

        // exp setting
        m_AddedExp += ILSGlobal.m_transferExp[sHandle2.GetGrade()];
        m_AddedSP += ILSGlobal.m_transferSP[sHandle2.GetGrade()];

        // Turning the label off and on again runs anything driven by its OnEnable, so the +exp
        // popup replays for each card.
        m_lblExpUp.gameObject.SetActive( false );
        m_lblExpUp.transform.localScale = Vector3.one;
        m_lblExpUp.gameObject.SetActive(true);
        m_lblExpUp.text = string.Format( "+{0}", ILSGlobal.m_transferExp[sHandle2.GetGrade()] );
        m_lblExpUp.color = new Color( 0.5f, 1.0f, 0.0f );

        SetObtainExp();
        UpdateButton();
    }

    public void OnCompleteAnim()
    {
        m_lblExpUp.gameObject.SetActive( false );
    }

    // 선수 카드 제거
    public void DeleteCard(ref ILSCtrlCard srcPlayer, ILSPanelPlayer panel)
    {
        // Uses the removed card's grade to undo exactly what AddCard added.
        m_AddedExp -= ILSGlobal.m_transferExp[srcPlayer.GetGrade()];
        m_AddedSP -= ILSGlobal.m_transferSP[srcPlayer.GetGrade()];

        m_lblExpUp.gameObject.SetActive( false );
        m_lblExpUp.transform.localScale = Vector3.one;
        m_lblExpUp.gameObject.SetActive(true);
        m_lblExpUp.text = string.Format( "-{0}", ILSGlobal.m_transferExp[srcPlayer.GetGrade()] );
        m_lblExpUp.color = new Color( 1.0f, 0.5f, 0.0f );

        SetObtainExp();

        // The ID is read before the card object is destroyed; it then finds the hidden list item
        // to show again.
        int idx = srcPlayer.GetID();
        NGUITools.DestroyImmediate(srcPlayer.gameObject);

        GameObject obj = panel.m_ctrlView.GetListItem(idx);
        obj.SetActive(true);

        ILoveSoccer.ILSGridController.ArrangeGrid(panel.m_ctrlView.m_grid, false);
        ILoveSoccer.ILSGridController.ArrangeGrid(panel.m_ctrlPopupAddup.m_ctrlField.m_grid, false);

        UpdateButton();
    }

    /// <summary>
    /// Puts every slotted card back in the parent panel's list and resets the totals. The parent
    /// must have an ILSPanelPlayer.
    /// </summary>
    public void ClearCard()
    {
        m_AddedExp = 0;
        m_AddedSP = 0;

        ILSPanelPlayer sParentPanel = transform.parent.gameObject.GetComponent<ILSPanelPlayer>();
        for (int i = 0; i < m_ctrlField.GetGridRoot().childCount; i++)
        {
            Transform trm = m_ctrlField.GetGridRoot().GetChild(i);
            ILSCtrlFieldItem sHandle = trm.gameObject.GetComponent<ILSCtrlFieldItem>();
            if (sHandle.GetCard() != null)
            {
                GameObject obj = sParentPanel.m_ctrlView.GetListItem(sHandle.GetCard().GetID());
                obj.SetActive(true);

                NGUITools.DestroyImmediate(sHandle.GetCard().gameObject);
            }
        }

        SetObtainExp();
        UpdateButton();
    }

    private void UpdateButton()
    {
        // The SP total is the signal that any card is slotted.
        m_btnApply.isEnabled = m_AddedSP == 0 ? false : true;
    }

    private void OnClickApply()
    {
        if (ILSSingleton<ILSClubManager>.inst.GetSP() < m_AddedSP)
        {
            ILSSingleton<ILSCtrlManager>.inst.ActivePopup(102, null, ePopupType.Confirm, ILSSingleton<ILSDataManager>.inst.GetPopupMessage("notEnoughSP"));
            return;
        }

        ILSSingleton<ILSCtrlManager>.inst.ActivePopup(0, gameObject, ePopupType.Confirm, ILSSingleton<ILSDataManager>.inst.GetPopupMessage("continue"));
    }

    private void OnPopupOK(int handle)
    {
        if (handle == 0)
        {
            // The array is sized to the slot maximum; each filled slot adds its card's name,
            // parsed as an integer, in slot order.
            int[] idx = new int[m_iSlotMax];
            int count = 0;
            for (int i = 0; i < m_ctrlField.GetGridRoot().childCount; i++)
            {
                Transform trm = m_ctrlField.GetGridRoot().GetChild(i);
                ILSCtrlFieldItem sHandle = trm.gameObject.GetComponent<ILSCtrlFieldItem>();
                if (sHandle.GetCard() != null)
                {
                    idx[count] = System.Convert.ToInt32(sHandle.GetCard().name);
                    ++count;
                }
            }

            ILSSingleton<ILSWebServer>.inst.RequestWebServerExpTransfer(ILSPanelPlayer.GetTargetCard().GetID(), count, idx);
        }
        else if (handle == 1)
        {
            ILSSingleton<ILSCtrlManager>.inst.ActivePopup(0, gameObject, ePopupType.Confirm, ILSSingleton<ILSDataManager>.inst.GetPopupMessage("continue"));
        }
    }

    public void OnSuccessExpAdd(CPlayer player)
    {
        m_ctrlField.DeleteAllItem();
		m_AddedExp = 0;
		m_AddedSP = 0;

		bWait = true;
    }

	/// <summary>
	/// Loads the target player by its index in the club list and recomputes the preview. This is
	/// also what lets AddCard work again after a transfer.
	/// </summary>
	public void SetData(int idx)
	{
		m_playerIndex = idx;
		m_fpCardDetail.CopyPlayerData( eDisplayCardType.Detail, m_playerIndex );
		SetObtainExp();
		bWait = false;
    }

    /// <summary>
    /// Reads type (param 4), level (10), exp (11) and max level (12) from the club player, then
    /// projects the level from current exp plus the added total.
    /// </summary>
    private void SetObtainExp()
    {
        CPlayer cPlayer = ILSSingleton<ILSClubManager>.inst.m_cMyPlayerList.cPlayer[m_playerIndex];
        int cardType = Convert.ToInt32(cPlayer.param[4]);
        int curLevel = Convert.ToInt32(cPlayer.param[10]);
        int maxLevel = Convert.ToInt32(cPlayer.param[12]);
        int origExp = Convert.ToInt32(cPlayer.param[11]);

        int nextLevel = 0;
        int remainExp = 0;
        CalcExpectedLevel(cardType, curLevel, maxLevel, m_AddedExp + origExp, ref nextLevel, ref remainExp);
        bool bMax = nextLevel >= maxLevel ? true : false;
        nextLevel = Math.Min(maxLevel, nextLevel);

        m_lblCurLevel.text = string.Format("{0}", curLevel);
        m_lblNextLevel.text = string.Format("{0}", nextLevel);
        m_lblCurExp.text = bMax ? string.Format("Lv.{0} (MAX)", m_lblNextLevel.text) : string.Format("Lv.{0} (EXP {1}/{2})", m_lblNextLevel.text, remainExp, ILSSingleton<ILSDataManager>.inst.GetPlayerLevel(nextLevel + 1, cardType));
        m_bIsMax = bMax;
        // The slider is given the starting exp, the gain, the need for the next level, and false.
        m_ctrlSliderExp.SetValue(origExp, remainExp - origExp, ILSSingleton<ILSDataManager>.inst.GetPlayerLevel(nextLevel + 1, cardType), false);
        m_lblPrice.text = string.Format("{0:n0}", m_AddedSP);
    }

    /// <summary>
    /// Walks up levels, subtracting each next level's requirement from the pool while it fits, and
    /// stops at maxLevel. Example: level 3, max 5, pool 250, needs 100 then 200: 250-100=150
    /// reaches level 4, and 200 doesn't fit, so the result is level 4 with 150 remaining.
    /// </summary>
    private void CalcExpectedLevel(int curCardType, int curLevel, int maxLevel, int addedExp, ref int nextLevel, ref int remainExp)
    {
        remainExp = addedExp;
        int riseLv = 0;
        while (true)
        {
            if (curLevel + riseLv == maxLevel)
            {
                break;
            }

            int curLevelNeed = ILSSingleton<ILSDataManager>.inst.GetPlayerLevel(curLevel + riseLv + 1, curCardType);
            if (remainExp - curLevelNeed < 0)
                break;

            remainExp -= curLevelNeed;
            riseLv++;
        }
        nextLevel = curLevel + riseLv;
    }

    /// <summary>
    /// Coroutine that animates the level-up. For each level the pool can cross, it counts `adding`
    /// up one point per frame and updates the label and slider each step. It stops at max level or
    /// when the pool can't reach the next level.
    /// </summary>
    public IEnumerator BeginEffectScroll()
    {
        CPlayer cPlayer = ILSSingleton<ILSClubManager>.inst.m_cMyPlayerList.cPlayer[m_playerIndex];
        int cardType = Convert.ToInt32(cPlayer.param[4]);
        int curLevel = Convert.ToInt32(cPlayer.param[10]);
        int maxLevel = Convert.ToInt32(cPlayer.param[12]);
        int curExp = Convert.ToInt32(cPlayer.param[11]);

        int nextLevel = 0;
        int remainExp = 0;
        remainExp = m_AddedExp + curExp;
        int riseLv = 0;
        float fTime = 0.0f;
        while (true)
        {
            int tempLevel = curLevel + riseLv;
            if (tempLevel == maxLevel)
            {
                break;
            }

            int curLevelNeed = ILSSingleton<ILSDataManager>.inst.GetPlayerLevel(tempLevel + 1, cardType);
            if (remainExp - curLevelNeed < 0)
                break;

            remainExp -= curLevelNeed;
            riseLv++;

            nextLevel = tempLevel;
            int adding = 0;

            
            while (true)
            {

                bool bIsMax = nextLevel == maxLevel ? true : false;
                int nextLevelNeedExp = ILSSingleton<ILSDataManager>.inst.GetPlayerLevel(nextLevel + 1, cardType);
                // The count goes to the full requirement if the remaining pool still covers
                // another level, or else to the pool itself.
                int curLevelRemainExp = remainExp - nextLevelNeedExp >= 0 ? nextLevelNeedExp : remainExp;


                m_lblCurExp.text = bIsMax ? "MAX" : string.Format("{0} (EXP {1}/{2})", nextLevel, adding, nextLevelNeedExp);
                // Only the starting level shows the player's existing exp under the animated gain.
                int tempExp = curLevel == nextLevel ? curExp : 0;
                m_ctrlSliderExp.SetValue(tempExp, adding, nextLevelNeedExp, false);



                if (adding == curLevelRemainExp)
                {
                    break;
                }
                adding++;
                yield return null;
            }
            yield return null;
        }
    }	
};
