/*
 * Social upgrade popup for one club social index. SetPopup shows the current and next level
 * proceeds, the next level's SP cost and its time, and OnEnable takes the input collider. Upgrade
 * compares the SP balance with the next level's commission, then either shows a not-enough-SP
 * popup or sends the upgrade request and closes.
 */
using UnityEngine;

public class ILSCtrlPopupSocialDesc : ILSCtrl
{
    public UILabel          m_lblContent1;
    public UILabel          m_lblContent2;
    public UILabel          m_lblContent3;
    public UILabel          m_lblContent4;
    public UIImageButton    m_btnUpgrade;

    // 초기 셋팅 정보
    protected Transform		m_parent;
    protected   int         m_index;

    private void OnClickExit()
    {
        transform.gameObject.SetActive(false);
        ILSSingleton<ILSCtrlManager>.inst.ReleaseCollider(gameObject);
    }

    protected override void  OnEnable()
    {
        ILSSingleton<ILSCtrlManager>.inst.SetCollider(gameObject);
    }

    private void OnClickUpgrade()
    {
        int         skillLV     = ILSSingleton<ILSClubManager>.inst.GetClubSocial((eILSClubSocial)m_index);
        // Cost comes from the next level's data, the same level whose values SetPopup shows.
        sDataSocial skillData   = ILSSingleton<ILSDataManager>.inst.GetSocial(skillLV + 1);

        // SP체크
        if (ILSSingleton<ILSClubManager>.inst.GetSP() < skillData.iCommission)
        {
            ILSSingleton<ILSCtrlManager>.inst.ActivePopup(102, null, ePopupType.Confirm, ILSSingleton<ILSDataManager>.inst.GetPopupMessage("notEnoughSP"));
        }
        else
        {
            ILSSingleton<ILSWebServer>.inst.RequestWebServerUpgradeSocial((eILSClubSocial)m_index);
            // Closes right after sending the request, without waiting for the server reply.
            OnClickExit();
        }
    }

    public void SetPopup(Transform parent, int index)
    {
        m_parent    = parent;
        m_index     = index;

        int         nCurLV	    = ILSSingleton<ILSClubManager>.inst.GetClubSocial((eILSClubSocial)m_index);

		sDataSocial	curSocial	= ILSSingleton<ILSDataManager>.inst.GetSocial(nCurLV);
		sDataSocial	postSocial	= ILSSingleton<ILSDataManager>.inst.GetSocial(nCurLV + 1);

		int			nCurQTY		= curSocial.iAddmoney;
		int			nNextQTY	= postSocial.iAddmoney;
		int			nNextSP		= postSocial.iCommission;
		int			nNextTime	= postSocial.iSecond;

		// Seconds split into h:mm:ss, e.g. 3725 becomes 1:02:05. Hours are not padded.
		int			nHour		= (int)(nNextTime / 3600.0f);
		int			nMin		= (int)((nNextTime % 3600) / 60.0f);
		int			nSec		= (int)((nNextTime % 3600) % 60.0f);

		m_lblContent1.text	= string.Format(ILSSingleton<ILSDataManager>.inst.GetString("social", "proceeds"), nCurQTY);
		m_lblContent2.text	= string.Format(ILSSingleton<ILSDataManager>.inst.GetString("social", "proceeds"), nNextQTY);
		m_lblContent3.text	= string.Format("{0:n0} SP", nNextSP);
		m_lblContent4.text	= string.Format("{0}:{1:D2}:{2:D2}", nHour, nMin, nSec);

        gameObject.SetActive(true);
    }
}
