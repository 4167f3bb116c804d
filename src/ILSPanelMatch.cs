/*
 * Shows the match-mode menu. A first tap on a button selects it and shows its description, and a
 * second tap on the same button opens that mode's panel. OnUpdatePanel clears all locks and then
 * locks World, Dream and Challenge according to club level and league state, and it shows
 * new-season badges and event emblems. OnClickSelectMatch reads those lock flags to decide whether
 * to open the mode, show a level message, or show the new-season badge instead.
 */
using UnityEngine;

public class ILSPanelMatch : ILSPanel {
  /// <summary>
  /// The values index both m_matchBtn and m_bLock, and value + 1 forms the "descN" key, so the
  /// button array must follow this order.
  /// </summary>
  private enum eMatchIndex : int {
    Arcade,
    AMatch,
    World,
    Dream,
    Tour,
    Challenge,
    Num
  }

  public Transform[]	m_matchBtn;
  public UILabel		m_lblContent;
  public UIScrollView m_scrollMenu;

  public Transform	m_trmEventArcadeEmblem;
  public Transform	m_trmEventAMatchEmblem;

  /// <summary>
  /// -1 means nothing is selected, which gives the description key "desc0".
  /// </summary>
  private int			curSelected = -1;
  /// <summary>
  /// Holds one flag per mode, rebuilt on every panel update; only World, Dream and Challenge are
  /// set to true here.
  /// </summary>
  private bool[]		m_bLock;

  /// <summary>
  /// When these static values are non-zero, OnUpdatePanel shows the event emblem for AMatch or
  /// Arcade.
  /// </summary>
  public static int	amatchCool = 0;
  public static int	arcadeCool = 0;
  protected override void Awake() {
    base.Awake();

    m_bLock = new bool[(int)eMatchIndex.Num];
  }

  protected override void OnUpdatePanel() {
    if(m_bInit) {
      m_bInit = false;	  
    }
		
    // Resets every button to visible and unlocked and highlights only the selected one before the
    // level checks run.
    for(var i = 0 ; i < (int)eMatchIndex.Num ; ++i) {
      m_matchBtn[i].gameObject.SetActive(true);
      m_matchBtn[i].Find("sprLock").gameObject.SetActive(false);
      m_matchBtn[i].Find("sprGuidLine").gameObject.SetActive((i == curSelected) ? true : false);
      m_bLock[i] = false;
    }

    // 랭킹전 레벨제한
    m_bLock[(int)eMatchIndex.World] = (ILSSingleton<ILSClubManager>.inst.GetClubLevel() < 5) ? true : false;
    // World is locked below club level 5; for example, a level-4 club gets the lock sprite.
    if( m_bLock[(int)eMatchIndex.World] ) {
      m_matchBtn[(int)eMatchIndex.World].Find("sprLock").gameObject.SetActive(true);
    }
    
    
    // 드림리그 레벨제한
    m_bLock[(int)eMatchIndex.Dream] = (ILSSingleton<ILSClubManager>.inst.IsDreamLeagueNotYet()) ? true : false;
    if( m_bLock[(int)eMatchIndex.Dream] ) {
      m_matchBtn[(int)eMatchIndex.Dream].Find("sprLock").gameObject.SetActive(true);
    }
    
    // 도전 레벨제한
    m_bLock[(int)eMatchIndex.Challenge] = (ILSSingleton<ILSClubManager>.inst.GetClubLevel() < 30) ? true : false;
    if( m_bLock[(int)eMatchIndex.Challenge] ) {
      GameObject sprLock = m_matchBtn[(int)eMatchIndex.Challenge].Find("sprLock").gameObject;
      if(sprLock) {
        sprLock.SetActive(true);
				// The lock label shows GameDefine.CON_LEVEL_CHALLENGE, while the lock itself uses
				// club level below 30.
				string strLvString = string.Format("Lv.{0} OPEN", GameDefine.CON_LEVEL_CHALLENGE);
        sprLock.transform.GetChild(0).gameObject.GetComponent<UILabel>().text = strLvString;
      }
    }
    
    // 설명 텍스트
    m_lblContent.text = ILSSingleton<ILSDataManager>.inst.GetString("match", string.Format("desc{0}", curSelected+1));
    
    // 튜토리얼 처리
    m_scrollMenu.enabled = (ILSSingleton<ILSTutorialManager>.inst.IsProgress(eTutorialStage.Basic)) ? false : true;
    
    // 신규 시즌 뱃지 8.28.2015
    m_matchBtn[(int)eMatchIndex.Challenge].Find("newSeason").gameObject.SetActive((ILSSingleton<ILSClubManager>.inst.IsChallengeLock()) ? true : false);
    // The badge follows each mode's season lock, which is separate from the level lock.
    m_matchBtn[(int)eMatchIndex.World].Find("newSeason").gameObject.SetActive((ILSSingleton<ILSClubManager>.inst.IsWorldRankingLock()) ? true : false);
    m_matchBtn[(int)eMatchIndex.Dream].Find("newSeason").gameObject.SetActive((ILSSingleton<ILSClubManager>.inst.IsDreamLeagueLock()) ? true : false);
    
    
    // 이벤트 (10/5)
    m_trmEventArcadeEmblem.gameObject.SetActive( (arcadeCool == 0) ? false : true );
    m_trmEventAMatchEmblem.gameObject.SetActive( (amatchCool == 0) ? false : true );
  }

  /// <summary>
  /// A second tap on the selected index opens the mode; any other tap moves the selection and shows
  /// the new description.
  /// </summary>
  void OnClickSelectMatch(int index) {
    if(curSelected == index) {
      switch(index) {
        case (int)eMatchIndex.Arcade:
          if( m_bLock[index] )
            break;
          
          ILSSingleton<ILSPanelManager>.inst.SetCurPanel(eILSPanel.MatchArcade);
          break;
        
        case (int)eMatchIndex.AMatch:
          if( m_bLock[index] )
            break;
             
          ILSSingleton<ILSPanelManager>.inst.SetCurPanel(eILSPanel.MatchAMatch);
          break;
        
        case (int)eMatchIndex.Challenge:
          // When a level-locked mode is tapped, a message with the required level is shown. When a
          // mode is locked for the new season, its badge is shown and no panel opens.
          if( m_bLock[index] )
            ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(string.Format(ILSSingleton<ILSDataManager>.inst.GetClientMessage(GameDefine.CLIENT_MESSAGE_LIMIT_LV), GameDefine.CON_LEVEL_CHALLENGE));
          else if(ILSSingleton<ILSClubManager>.inst.IsChallengeLock())
            m_matchBtn[index].Find("newSeason").gameObject.SetActive(true);
          else
            ILSSingleton<ILSPanelManager>.inst.SetCurPanel(eILSPanel.MatchChallenge);
          break;
        
        case (int)eMatchIndex.World:
          if( m_bLock[index] )
            ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(string.Format(ILSSingleton<ILSDataManager>.inst.GetClientMessage(GameDefine.CLIENT_MESSAGE_LIMIT_LV), GameDefine.CON_LEVEL_LIMIT_WORLD_RANKING));
          else if(ILSSingleton<ILSClubManager>.inst.IsWorldRankingLock())
            m_matchBtn[index].Find("newSeason").gameObject.SetActive(true);
          else
            ILSSingleton<ILSPanelManager>.inst.SetCurPanel(eILSPanel.MatchWorldRaking);
          break;
        
        case (int)eMatchIndex.Dream:
          if( m_bLock[index] )
            ILSSingleton<ILSCtrlManager>.inst.ActiveMessage(ILSSingleton<ILSDataManager>.inst.GetClientMessage((int)eCmnString.limit_DreamLeague));
          else if(ILSSingleton<ILSClubManager>.inst.IsDreamLeagueLock())
            m_matchBtn[index].Find("newSeason").gameObject.SetActive(true);
          else
            ILSSingleton<ILSPanelManager>.inst.SetCurPanel(eILSPanel.MatchDreamLeague);
          break;
        
        case (int)eMatchIndex.Tour:
          if( m_bLock[index] )
            break;

          ILSSingleton<ILSPanelManager>.inst.SetCurPanel(eILSPanel.MatchTournament);
          break;
      }
    }
    else {
      // Moves the guide line to the new button only.
      curSelected = index;
      for(var i = 0 ; i < (int)eMatchIndex.Num ; ++i) {
        m_matchBtn[i].Find("sprGuidLine").gameObject.SetActive((i == curSelected) ? true : false);
      }

      // The label is turned off and on again around the text change.
      m_lblContent.gameObject.SetActive(false);
      m_lblContent.text = ILSSingleton<ILSDataManager>.inst.GetString("match", string.Format("desc{0}", curSelected+1));
      m_lblContent.gameObject.SetActive(true);
    }
  }

}
