/*
 * Overlay that holds the tutorial step objects as children and passes taps on to
 * ILSTutorialManager. Awake hides every child, SetEnable shows or hides a named step, and
 * OnClickAddStep advances the tutorial at most once per 0.3 seconds, timed by Update.
 */
using UnityEngine;
public class ILSCtrlPopupTutorial : ILSCtrl
{
	public Transform	m_initCollider;
	public Transform	m_btnSkip;

	float m_fUpdateTime;

	void Awake()
	{
		for(int i = 0; i < transform.childCount; ++i)
		{
			Transform trm = transform.GetChild(i);
			if(trm != null)
			{
				trm.gameObject.SetActive(false);
			}
		}
	}

	void OnClickExit()
	{
		m_initCollider.gameObject.SetActive(true);
		transform.gameObject.SetActive(false);
		
		ILSTutorialManager.inst.Skip();
	}
	
	protected override void OnEnable()
	{
		bool bActive = true;

		// The skip button is hidden on the Live, LivePrevious and LiveReward panels.
		bActive = ILSPanelManager.inst.GetCurPanel() != eILSPanel.Live? bActive : false;
		bActive = ILSPanelManager.inst.GetCurPanel() != eILSPanel.LivePrevious? bActive : false;
		bActive = ILSPanelManager.inst.GetCurPanel() != eILSPanel.LiveReward? bActive : false;

		m_btnSkip.gameObject.SetActive(bActive);
	}

	public void OnClickAddStep()
	{
		if(m_fUpdateTime < 0.3f)
		{
			return;
		}

		ILSTutorialManager.inst.AddStep();
		m_fUpdateTime = 0f;
	}
	protected override void Update ()
	{
		m_fUpdateTime += Time.deltaTime;
	}
	
	public void OnClickSkip()
	{
		ILSTutorialManager.inst.Skip();
	}

	public void OnClickBaseSkip()
	{
		bool bActivePanel = ILSTutorialManager.inst.IsProgress(eTutorialStage.Basic);
		ILSTutorialManager.inst.BaseSkip();

		if(bActivePanel)
		{
			ILSPanelManager.inst.SetCurPanel(eILSPanel.Home);
		}
	}

	public bool SetEnable(string strName, bool bEnable)
	{
		m_initCollider.gameObject.SetActive(false);
		gameObject.SetActive(bEnable);

		Transform trm = transform.Find(strName);
		if(trm)
		{
			ILSCtrlTutorial ctrl = trm.gameObject.GetComponent<ILSCtrlTutorial>();
			// A hidden step whose panel is not the current one is left hidden and false is
			// returned, unless it is a Sub step.
			if(ctrl.gameObject.active == false)
			{
				if(bEnable == true && ctrl.m_eActivePanel !=  ILSPanelManager.inst.GetCurPanel() &&
					ctrl.m_eType != eCtrlTutorialType.Sub)
				{
					return false;
				}	
				
				ctrl.SetEnable(bEnable);
			}
			// Enabling a Timeout step returns false; once its end time has passed it also advances
			// the tutorial one step.
			if(bEnable == true && ctrl.m_eType == eCtrlTutorialType.Timeout)
			{
				if(ctrl.GetEndTime() > Time.time)
				{
					return false;
				}

				ILSTutorialManager.inst.AddStep();
				return false;
			}
		}

		return bEnable;
	}
}
