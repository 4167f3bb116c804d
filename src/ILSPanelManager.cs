/*
 * Switches the game between full-screen panels and runs frame-level input and fade-in for the
 * current one. Callers only set m_eCurPanel through SetCurPanel; the next Update notices it
 * differs from m_ePrevPanel, turns off every panel, turns the chosen one on at half alpha, and
 * updates the controls and background music. The Escape key goes to the back button or, in a live
 * match, to a giveup. m_pnlList is indexed directly by eILSPanel values, so its order must follow
 * the enum.
 */
using UnityEngine;
using System.Collections;
using ILoveSoccer;

public class ILSPanelManager : ILSSingleton<ILSPanelManager> {
  public static bool 		m_IsEcoMode = false;
	
  public ILSPanel[]			m_pnlList;
  eILSPanel					m_eCurPanel;
  /// <summary>
  /// Starts at None, so the first Update after Awake always switches to the Login panel.
  /// </summary>
  eILSPanel					m_ePrevPanel = eILSPanel.None;
  public Transform			test;

  /// <summary>
  /// Turns every child off and chooses Login; the real activation happens in the first Update.
  /// </summary>
  void Awake() {
    for(int i = 0 ; i < transform.childCount ; ++i)
      transform.GetChild(i).gameObject.SetActive(false);

    SetCurPanel(eILSPanel.Login);
    
    ILSGlobal.SetRatioResolution();
  }

  public void SetCurPanel(eILSPanel eScene) {
    m_eCurPanel = eScene;
  }

  public eILSPanel GetCurPanel() {
    return m_eCurPanel;
  }

  public bool IsVaildPanel(eILSPanel eScene) {
    return (m_eCurPanel == eScene) ? true : false;
  }

	public ILSPanel GetPanel(eILSPanel ePanel) {
    return m_pnlList[(int)ePanel];
  }

  public ILSPanel GetEnablePanel(eILSPanel ePanel) {
    return (m_pnlList[(int)ePanel].gameObject.active) ? m_pnlList[(int)ePanel] : null;
  }

  public void ReserveUpdateCard() {
    m_pnlList[(int)m_eCurPanel].bUpdateCard = true;
  }

  protected void ReserveUpdatePanel() {
    m_pnlList[(int)m_eCurPanel].bUpdatePanel = true;
    ILSSingleton<ILSCtrlManager>.inst.UpdateVisible();
  }

  /// <summary>
  /// The order matters: dirty club data, back key and fade run every frame, and everything after
  /// the early return runs only on the frame after a panel change.
  /// </summary>
  void Update() {
    // 클럽 변경사항 처리
    if( ILSSingleton<ILSClubManager>.inst.m_cMyClubInfo.GetDirty() )
      ReserveUpdatePanel();


    // 하드웨어백키처리
    if(Input.GetKeyUp(KeyCode.Escape) && ILSSingleton<ILSCtrlManager>.inst.IsEnableBack()) {
      ILSCtrlBackButton ctrlItem = (ILSCtrlBackButton)ILSSingleton<ILSCtrlManager>.inst.GetCtrl(eCtrl.BackButton);
      if( ctrlItem && ctrlItem.gameObject.active ) {
        ctrlItem.OnClickBack();
      }
      else if(m_eCurPanel == eILSPanel.Live) {
        ILSPanelLive ctrlItem2 = (ILSPanelLive)GetEnablePanel(m_eCurPanel);
        if(ctrlItem2)
          ctrlItem2.MatchGiveup();
      }
    }

    // 점차 나타나기 처리
    UIPanel[] uiPanelList = m_pnlList[(int)m_eCurPanel].gameObject.GetComponentsInChildren<UIPanel>();
    for(var i = 0 ; i < uiPanelList.Length ; ++i) {
      if(uiPanelList[i].alpha < 1.0f) {
        // Raises alpha by 1.5 per second, so a panel starting at 0.5 becomes fully visible in
        // about a third of a second.
        uiPanelList[i].alpha = Mathf.Min(1.0f, uiPanelList[i].alpha + Time.deltaTime * 1.5f);
      }
    }

    // 아직 패널을 변경하지 못한 경우 통과
    if(m_ePrevPanel == m_eCurPanel)
      return;


    // 이전 패널 닫기
    for(var i = 0 ; i < (int)eILSPanel.Count ; ++i) {
      // Null entries in the list are skipped here, but the current panel's entry is used directly
      // below and must not be null.
      if(m_pnlList[i]) m_pnlList[i].gameObject.SetActive(false);
    }

    // 새로운 패널 켜기
    m_pnlList[(int)m_eCurPanel].gameObject.SetActive(true);
    m_pnlList[(int)m_eCurPanel].EnableControl(true);

    // Only non-Login panels fade in, and only when the previous panel was not Live.
    if(m_eCurPanel != eILSPanel.Login) {
      uiPanelList = m_pnlList[(int)m_eCurPanel].gameObject.GetComponentsInChildren<UIPanel>();
      for(var i = 0 ; i < uiPanelList.Length ; ++i) {
        if(m_ePrevPanel != eILSPanel.Live)
          uiPanelList[i].alpha = 0.5f;
      }
    }
    ILSSingleton<ILSCtrlManager>.inst.UpdateCtrl(m_eCurPanel);
    ILSSingleton<ILSAudioManager>.inst.UpdateBGM(GetPanel(m_eCurPanel).m_BGM);
		
    // Recording the panel here makes later frames skip the switch block until SetCurPanel changes
    // it again.
    m_ePrevPanel = m_eCurPanel;
  }

  void OnClickHelp(int idx) {
    this.StartCoroutine(ILSSingleton<ILSTutorialManager>.inst.BeginTutorial((eTutorialStage)idx));
  }

  public void MovePanel_Setpieces() {
    this.StartCoroutine(Panel_Setpieces());
  }

  /// <summary>
  /// Chooses the Squad panel, then polls each frame until Update has made it active and calls its
  /// set-pieces action once.
  /// </summary>
  public IEnumerator Panel_Setpieces() {
    ILSSingleton<ILSPanelManager>.inst.SetCurPanel(eILSPanel.Squad);

    while(true) {
      ILSPanelSquad panel = (ILSPanelSquad)ILSSingleton<ILSPanelManager>.inst.GetEnablePanel(eILSPanel.Squad);
      if(panel != null) {
        panel.OnClickSetPieces();
        yield break;
      }
      
      yield return null;
    }
  }
}
