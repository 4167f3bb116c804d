/*
 * Runs the game's guided tutorial as coroutines that show one popup step at a time and record
 * which stages are finished. StageClear holds 0 or 1 per stage. m_tutorialStep is the step index
 * shared by the running loop and by AddStep and SubStep, and m_bActive tells the loop whether the
 * current step's popup is showing. StartTutorial runs the Basic stage first. When Basic ends it
 * calls Skip, which marks the stage clear, saves, and calls StartTutorial again to start the
 * screen-watching BeginTutorial loop. That loop starts each uncleared stage when its screen opens
 * and calls MarkAllClear once every stage is done.
 */
using UnityEngine;
using System.Collections;



public class ILSTutorialManager : ILSSingleton<ILSTutorialManager> 
{
	//____________________________________________________________________________________________________________
	[Varsity.ILSUtility.Comment("Mode : Basic")	]
	enum eTutorialStepBasic
	{
		/// <summary>
		/// Step names must match popup entries, because EnableStep passes the enum name. With no
		/// eStep23 to eStep25, index 22 is named eStep26 and eEnd is 40, so the Basic loop shows
		/// indices 0 to 39.
		/// </summary>
		eStep1 = 0, eStep2, eStep3, eStep4, eStep5, eStep6, eStep7, eStep8, eStep9,eStep10
		,eStep11,eStep12,eStep13,eStep14,eStep15,eStep16,eStep17,eStep18,eStep19,eStep20
		,eStep21,eStep22, eStep26, eStep27, eStep28, eStep29, eStep30,eStep31,eStep32,eStep33
		,eStep34,eStep35,eStep36,eStep37,eStep38,eStep39,eStep40,eStep41,eStep42,
		eStepEnd,
		eEnd
	};

	//____________________________________________________________________________________________________________
	public enum eTutorialStepClub
	{
		/// <summary>
		/// In this and each stage enum below, eEnd is the step count the loop runs to. That means
		/// eStepSubEnd (here 5) is shown as a step before the stage ends.
		/// </summary>
		eStepClub1 = 0, eStepClub2, eStepClub3, eStepClub4, eStepClub5, 
		eStepSubEnd,
		eEnd
	}
	//____________________________________________________________________________________________________________
	public enum eTutorialStepSquad
	{
		eStepSquad1 = 0, eStepSquad2, eStepSquad3, eStepSquad4, eStepSquad5, 
		eStepSubEnd,
		eEnd
	}
	//____________________________________________________________________________________________________________
	public enum eTutorialStepSquadTactice
	{
		eStepSquadTactice1 = 0, eStepSquadTactice2,
		eStepSubEnd,
		eEnd
	}

	//____________________________________________________________________________________________________________
	public enum eTutorialStepSquadSetPiece
	{
		eStepSquadSetPiece1 = 0, eStepSquadSetPiece2, eStepSquadSetPiece3, eStepSquadSetPiece4, eStepSquadSetPiece5, 
		eStepSubEnd,
		eEnd
	}

	//____________________________________________________________________________________________________________
	enum eTutorialStepMatchArcade
	{
		eStepMatchArcade1 = 0, eStepMatchArcade2, eStepMatchArcade3, 
		eStepSubEnd,
		eEnd
	}

	//____________________________________________________________________________________________________________
	enum eTutorialStepMatchAmatch
	{
		eStepMatchAmatch1 = 0, eStepMatchAmatch2, eStepMatchAmatch3, 
		eStepSubEnd,
		eEnd
	}


	//____________________________________________________________________________________________________________
	enum eTutorialStepMatchWorldRaking
	{
		eStepMatchWorldRaking1 = 0, eStepMatchWorldRaking2, eStepMatchWorldRaking3, eStepMatchWorldRaking4, eStepMatchWorldRaking5,
		eStepSubEnd,
		eEnd
	}
	//____________________________________________________________________________________________________________
	enum eTutorialStepMatchDreamLeague
	{
		eStepMatchDreamLeague1 = 0, eStepMatchDreamLeague2, eStepMatchDreamLeague3, eStepMatchDreamLeague4,eStepMatchDreamLeague5,
		eStepSubEnd,
		eEnd
	}
	//____________________________________________________________________________________________________________
	enum eTutorialStepMatchTournament
	{
		eStepMatchWorldTournament1 = 0, eStepMatchWorldTournament2, eStepMatchWorldTournament3,eStepMatchWorldTournament4, 
		eStepSubEnd,
		eEnd
	}

	//____________________________________________________________________________________________________________
	enum eTutorialStepMatchInfinity
	{
		eStepMatchInfinity1 = 0, eStepMatchInfinity2, eStepMatchInfinity3,eStepMatchInfinity4, 
		eStepSubEnd,
		eEnd
	}

	//____________________________________________________________________________________________________________
	enum eTutorialStepPlayer
	{
		eStepPlayer1 = 0, eStepPlayer2, eStepPlayer3, eStepPlayer4, eStepPlayer5, eStepPlayer6, eStepPlayer7, eStepPlayer8, eStepPlayer9, eStepPlayer10, eStepPlayer11,eStepPlayer12,
		eStepSubEnd,
		eEnd
	}

	//____________________________________________________________________________________________________________
	enum eTutorialStepPlayerSynthesis
	{
		eStepPlayerSynthesis1 = 0, eStepPlayerSynthesis2, eStepPlayerSynthesis3,
		eStepSubEnd,
		eEnd
	}

	//____________________________________________________________________________________________________________
	enum eTutorialStepPlayerEnchance
	{
		eStepPlayerEnchance1 = 0, eStepPlayerEnchance2, eStepPlayerEnchance3,
		eStepSubEnd,
		eEnd
	}

	//____________________________________________________________________________________________________________
	enum eTutorialStepPlayerCombine
	{
		eStepPlayerCombine1 = 0, eStepPlayerCombine2, eStepPlayerCombine3,
		eStepSubEnd,
		eEnd
	}

	//____________________________________________________________________________________________________________
	enum eTutorialStepPlayerExchange
	{
		eStepPlayerExchange1 = 0, eStepPlayerExchange2, eStepPlayerExchange3, eStepPlayerExchange4,
		eStepSubEnd,
		eEnd
	}

	//____________________________________________________________________________________________________________
	enum eTutorialStepPlayerEXP
	{
		/// <summary>
		/// This stage has a single numbered step. eEnd is 2, so the stage shows eStepPlayerEXP1 and
		/// then eStepSubEnd.
		/// </summary>
		eStepPlayerEXP1 = 0,
		eStepSubEnd,
		eEnd
	}



	//____________________________________________________________________________________________________________


	public int[] StageClear;
	/// <summary>
	/// Begin sets Progress, Skip returns it to Ready, and MarkAllClear sets Complete. StartTutorial
	/// runs only from Ready.
	/// </summary>
	public eTutorialState m_tutorialState;
	public eTutorialStage m_tutorialStage;
	/// <summary>
	/// Step index within the current stage. The value 100 marks a stage ended by Skip, and AddStep
	/// then ignores further calls.
	/// </summary>
	public int m_tutorialStep;
	/// <summary>
	/// Stays false until the popup accepts the current step. The loops call EnableStep every frame
	/// while it is false.
	/// </summary>
	bool	m_bActive;
	/// <summary>
	/// Holds the screen-watching loop, so StartTutorial starts that loop only while this is null.
	/// </summary>
	Coroutine m_tutorialRoutine;

	public Camera m_2DCamera;
	/// <summary>
	/// The screen recorded when the current Basic step was shown. BeginBasic compares it with the
	/// live screen to decide when to advance.
	/// </summary>
	private eILSPanel eCurPanel = eILSPanel.Home;

	/// <summary>
	/// Static switch that makes StartTutorial and IsProgress return false.
	/// </summary>
	public static bool NotWorking = false;

	void Awake()
	{
		// One slot per stage, indexed by the stage enum value.
		StageClear = new int[(int)eTutorialStage.eNum];
		for (int i = 0; i < (int)eTutorialStage.eNum; i++)
			StageClear[i] = 0;
	}


	public bool StartTutorial()
	{
		// Refuses while a stage runs and after all stages are complete.
		if (m_tutorialState != eTutorialState.eStateReady)
			return false;

		if (NotWorking)
			return false;

		// Basic starts first and the call returns true. After Basic is cleared, the call only
		// makes sure the screen-watching loop is running, and returns false.
		if (StageClear[(int)eTutorialStage.Basic] == 0)
		{
			StartCoroutine(BeginBasic());
			return true;
		}
		else
		{
			// When Skip calls this after a stage ends, m_tutorialRoutine is already set, so no
			// second loop starts.
			if (m_tutorialRoutine == null)
				m_tutorialRoutine = StartCoroutine(BeginTutorial());
			return false;
		}
	}

	/// <summary>
	/// Converts the step index to the stage enum's name and asks the popup to show or hide that
	/// entry; for example, step 2 in Club becomes eStepClub3. The popup's answer becomes m_bActive.
	/// Stages not in the switch pass an empty name.
	/// </summary>
	void EnableStep(int iStep, bool bEnable)
	{
		string szStepName = string.Empty;
		switch (m_tutorialStage)
		{
			case eTutorialStage.Basic: szStepName = string.Format("{0}", (eTutorialStepBasic)iStep); break;
			case eTutorialStage.Club: szStepName = string.Format("{0}", (eTutorialStepClub)iStep); break;
			case eTutorialStage.Squad: szStepName = string.Format("{0}", (eTutorialStepSquad)iStep); break;
			case eTutorialStage.SquadTactice: szStepName = string.Format("{0}", (eTutorialStepSquadTactice)iStep); break;
			case eTutorialStage.SquadSetPiece: szStepName = string.Format("{0}", (eTutorialStepSquadSetPiece)iStep); break;
			case eTutorialStage.MatchArcade: szStepName = string.Format("{0}", (eTutorialStepMatchArcade)iStep); break;
			case eTutorialStage.MatchAmatch: szStepName = string.Format("{0}", (eTutorialStepMatchAmatch)iStep); break;
			case eTutorialStage.MatchWorldRaking: szStepName = string.Format("{0}", (eTutorialStepMatchWorldRaking)iStep); break;
			case eTutorialStage.MatchDreamLeague: szStepName = string.Format("{0}", (eTutorialStepMatchDreamLeague)iStep); break;
			case eTutorialStage.MatchTournament: szStepName = string.Format("{0}", (eTutorialStepMatchTournament)iStep); break;
			case eTutorialStage.Matchinfinity: szStepName = string.Format("{0}", (eTutorialStepMatchInfinity)iStep); break;
			case eTutorialStage.Player: szStepName = string.Format("{0}", (eTutorialStepPlayer)iStep); break;
			case eTutorialStage.PlayerSynthesis: szStepName = string.Format("{0}", (eTutorialStepPlayerSynthesis)iStep); break;
			case eTutorialStage.PlayerEnchance: szStepName = string.Format("{0}", (eTutorialStepPlayerEnchance)iStep); break;
			case eTutorialStage.PlayerCombine: szStepName = string.Format("{0}", (eTutorialStepPlayerCombine)iStep); break;
			case eTutorialStage.PlayerExchange: szStepName = string.Format("{0}", (eTutorialStepPlayerExchange)iStep); break;
			case eTutorialStage.PlayerEXP: szStepName = string.Format("{0}", (eTutorialStepPlayerEXP)iStep); break;
		}

		ILSCtrlPopupTutorial cPopupTutorial = (ILSCtrlPopupTutorial)ILSSingleton<ILSCtrlManager>.inst.GetCtrl(eCtrl.PopupTutorial);
		m_bActive = cPopupTutorial.SetEnable(szStepName, bEnable);

		// Mirrors the step name and the popup's answer into a shared debug string.
		ILSDataManager.m_strDebugString = string.Format("{0} : {1}", szStepName, m_bActive?"true":"false");

	}

	/// <summary>
	/// Returns the stage enum's eEnd as the number of steps to run, for example 6 for Club. Stages
	/// not listed give 0, so their loop ends at once and calls Skip.
	/// </summary>
	int GetCount(eTutorialStage eStage)
	{
		int Count = 0;
		switch (eStage)
		{
			case eTutorialStage.Basic: Count = (int)eTutorialStepBasic.eEnd; break;
			case eTutorialStage.Club: Count = (int)eTutorialStepClub.eEnd; break;
			case eTutorialStage.Squad: Count = (int)eTutorialStepSquad.eEnd; break;
			case eTutorialStage.SquadTactice: Count = (int)eTutorialStepSquadTactice.eEnd; break;
			case eTutorialStage.SquadSetPiece: Count = (int)eTutorialStepSquadSetPiece.eEnd; break;
			case eTutorialStage.MatchArcade: Count = (int)eTutorialStepMatchArcade.eEnd; break;
			case eTutorialStage.MatchAmatch: Count = (int)eTutorialStepMatchAmatch.eEnd; break;
			case eTutorialStage.MatchWorldRaking: Count = (int)eTutorialStepMatchWorldRaking.eEnd; break;
			case eTutorialStage.MatchDreamLeague: Count = (int)eTutorialStepMatchDreamLeague.eEnd; break;
			case eTutorialStage.MatchTournament: Count = (int)eTutorialStepMatchTournament.eEnd; break;
			case eTutorialStage.Matchinfinity: Count = (int)eTutorialStepMatchInfinity.eEnd; break;
			case eTutorialStage.Player: Count = (int)eTutorialStepPlayer.eEnd; break;
			case eTutorialStage.PlayerSynthesis: Count = (int)eTutorialStepPlayerSynthesis.eEnd; break;
			case eTutorialStage.PlayerEnchance: Count = (int)eTutorialStepPlayerEnchance.eEnd; break;
			case eTutorialStage.PlayerCombine: Count = (int)eTutorialStepPlayerCombine.eEnd; break;
			case eTutorialStage.PlayerExchange: Count = (int)eTutorialStepPlayerExchange.eEnd; break;
			case eTutorialStage.PlayerEXP: Count = (int)eTutorialStepPlayerEXP.eEnd; break;
		}

		return Count;
	}

	/// <summary>
	/// True only while a stage loop is running and the given stage is not yet cleared. It does not
	/// check which stage is running.
	/// </summary>
	public bool IsProgress(eTutorialStage eStage)
	{
		if (NotWorking)
			return false;
		if (StageClear[(int)eStage] == 0 && m_tutorialState == eTutorialState.eStateProgress)
			return true;
		return false;
	}

	/// <summary>
	/// Both branches reset the step to 0, so every stage starts at its first step.
	/// </summary>
	void Begin(eTutorialStage eStage)
	{
		m_tutorialState = eTutorialState.eStateProgress;
		m_tutorialStage = eStage;
		if (m_tutorialStage == eTutorialStage.Basic)
			m_tutorialStep = 0;
		else
			m_tutorialStep = 0;
	}

	/// <summary>
	/// Ends the current stage. It hides the popup, disables the step, and sets the step to 100,
	/// which is above every stage's count, so a running loop stops at its next check. It then marks
	/// the stage cleared, saves, and calls StartTutorial from the Ready state.
	/// </summary>
	public void Skip()
	{
		ILSCtrlPopupTutorial cPopupTutorial = (ILSCtrlPopupTutorial)ILSSingleton<ILSCtrlManager>.inst.GetCtrl(eCtrl.PopupTutorial);
		cPopupTutorial.gameObject.SetActive(false);
		EnableStep(m_tutorialStep, false);
		
		m_tutorialStep = 100;
		m_tutorialState = eTutorialState.eStateReady;
		StageClear[(int)m_tutorialStage] = 1;

		ILSSingleton<ILSDataManager>.inst.WritTutorialFile();
		// When Basic has just ended, this call is what starts the screen-watching loop.
		StartTutorial();
	}

	/// <summary>
	/// Same as Skip, except that it does not call StartTutorial, so no loop is started from here.
	/// </summary>
	public void BaseSkip()
	{
		ILSCtrlPopupTutorial cPopupTutorial = (ILSCtrlPopupTutorial)ILSSingleton<ILSCtrlManager>.inst.GetCtrl(eCtrl.PopupTutorial);
		cPopupTutorial.gameObject.SetActive(false);
		EnableStep(m_tutorialStep, false);

		m_tutorialStep = 100;
		m_tutorialState = eTutorialState.eStateReady;
		StageClear[(int)m_tutorialStage] = 1;

		ILSSingleton<ILSDataManager>.inst.WritTutorialFile();

		// These calls pass new iterator objects, not the running ones, so a running Basic stage
		// still ends through Skip, which starts the screen-watching loop.
		StopCoroutine(BeginBasic());
		StopCoroutine(BeginTutorial());

	}
	/// <summary>
	/// Runs once, since a second call finds Complete and returns. It marks every stage cleared,
	/// saves, and updates the club alarm for the tutorial.
	/// </summary>
	public void MarkAllClear()
	{
		if (m_tutorialState == eTutorialState.eStateComplete)
			return;
		m_tutorialState = eTutorialState.eStateComplete;


		for (int i = 0; i < (int)eTutorialStage.eNum; i++)
		{
			StageClear[i] = 1;
		}
		ILSSingleton<ILSDataManager>.inst.WritTutorialFile();
		ILSSingleton<ILSClubManager>.inst.UpdateMyAlarm(eILSMSGMyClubAlarm.Tutorial);
	}
	/// <summary>
	/// Moves to the next step: hides the popup, disables the current step, and clears m_bActive so
	/// the running loop shows the new step on its next frame. Ignored once Skip has set the step to
	/// 100.
	/// </summary>
	public void AddStep()
	{
		if (m_tutorialStep == 100)
			return;

		ILSCtrlPopupTutorial cPopupTutorial = (ILSCtrlPopupTutorial)ILSSingleton<ILSCtrlManager>.inst.GetCtrl(eCtrl.PopupTutorial);
		cPopupTutorial.gameObject.SetActive(false);
		EnableStep(m_tutorialStep, false);

		m_tutorialStep++; m_bActive = false;

		Debug.Log("AddStep");
	}
	/// <summary>
	/// Moves back one step in the same way, stopping at step 0.
	/// </summary>
	public void SubStep()
	{
		if (m_tutorialStep == 0)
			return;

		ILSCtrlPopupTutorial cPopupTutorial = (ILSCtrlPopupTutorial)ILSSingleton<ILSCtrlManager>.inst.GetCtrl(eCtrl.PopupTutorial);
		cPopupTutorial.gameObject.SetActive(false);
		EnableStep(m_tutorialStep, false);

		m_tutorialStep--; m_bActive = false;
	}
	/// <summary>
	/// The Basic stage loop. It ends at once if Basic is already cleared.
	/// </summary>
	public IEnumerator BeginBasic()
	{
		if (StageClear[(int)eTutorialStage.Basic] == 1)
			yield break;

		Begin(eTutorialStage.Basic);

		while (m_tutorialStep < (int)eTutorialStepBasic.eEnd)
		{
			// A shown step advances when the screen changes from the one recorded with it, unless
			// the recorded screen is Live. For example, step 0 is shown on Home and the player
			// opens Squad. AddStep moves to step 1, Squad is recorded, and the next frame shows
			// step 1.
			if (m_bActive && eCurPanel != ILSSingleton<ILSPanelManager>.inst.GetCurPanel() && eCurPanel != eILSPanel.Live)
			{
				AddStep();
				eCurPanel = ILSSingleton<ILSPanelManager>.inst.GetCurPanel();

			}
			else if (m_bActive == false)
			{
				// Retried every frame until the popup accepts the step.
				EnableStep(m_tutorialStep, true);
				eCurPanel = ILSSingleton<ILSPanelManager>.inst.GetCurPanel();

			}
			yield return null;
		};

		// Marks Basic cleared and, through StartTutorial, starts the screen-watching loop.
		Skip();
		yield break;
	}

	/// <summary>
	/// Runs one given stage from step 0 to its count and then calls Skip. Basic, eNum and any value
	/// outside that range do nothing.
	/// </summary>
	public IEnumerator BeginTutorial(eTutorialStage eStage)
	{
		if (eStage > eTutorialStage.Basic && eStage < eTutorialStage.eNum)
		{
			Begin(eStage);

			while (m_tutorialStep < GetCount(eStage))
			{		
				if (m_bActive == false)
					EnableStep(m_tutorialStep, true);
				
				yield return null;
			};
			Skip();
		}
		yield break;
	}
	/// <summary>
	/// Screen-watching loop. Each frame it picks the first uncleared stage that belongs to the
	/// current screen and mode and runs it inside this same coroutine. It stops once every stage is
	/// cleared.
	/// </summary>
	public IEnumerator BeginTutorial()
	{
		while(true)
		{
			// A local variable, separate from the eCurPanel field that BeginBasic uses.
			eILSPanel eCurPanel = ILSSingleton<ILSPanelManager>.inst.GetCurPanel();
			// Basic stands for "no stage to start", since this loop never picks Basic.
			eTutorialStage eCurState = eTutorialStage.Basic;
			
			if (eCurPanel == eILSPanel.ClubManage && StageClear[(int)eTutorialStage.Club] != 1)
			{
				eCurState = eTutorialStage.Club;
			}
			else if (eCurPanel == eILSPanel.Squad)
			{
				ILSPanelSquad pPanelSquad = (ILSPanelSquad)ILSSingleton<ILSPanelManager>.inst.GetPanel(eILSPanel.Squad);
				// Squad screen modes 0, 1 and 2 map to the Squad, SquadTactice and SquadSetPiece
				// stages.
				if (pPanelSquad.m_curMode == 0 && StageClear[(int)eTutorialStage.Squad] != 1)
				{
					eCurState = eTutorialStage.Squad;
				}
				else if (pPanelSquad.m_curMode == 1 && StageClear[(int)eTutorialStage.SquadTactice] != 1)
				{
					eCurState = eTutorialStage.SquadTactice;
				}
				else if (pPanelSquad.m_curMode == 2 && StageClear[(int)eTutorialStage.SquadSetPiece] != 1)
				{
					eCurState = eTutorialStage.SquadSetPiece;
				}
			}
			else if (eCurPanel == eILSPanel.MatchArcade && StageClear[(int)eTutorialStage.MatchArcade] != 1)
				eCurState = eTutorialStage.MatchArcade;
			else if (eCurPanel == eILSPanel.MatchAMatch && StageClear[(int)eTutorialStage.MatchAmatch] != 1)
				eCurState = eTutorialStage.MatchAmatch;
			else if (eCurPanel == eILSPanel.MatchWorldRaking && StageClear[(int)eTutorialStage.MatchWorldRaking] != 1)
				eCurState = eTutorialStage.MatchWorldRaking;
			else if (eCurPanel == eILSPanel.MatchDreamLeague && StageClear[(int)eTutorialStage.MatchDreamLeague] != 1)
				eCurState = eTutorialStage.MatchDreamLeague;
			else if (eCurPanel == eILSPanel.MatchTournament && StageClear[(int)eTutorialStage.MatchTournament] != 1)
				eCurState = eTutorialStage.MatchTournament;

			else if (eCurPanel == eILSPanel.MatchChallenge && StageClear[(int)eTutorialStage.Matchinfinity] != 1)
				eCurState = eTutorialStage.Matchinfinity;

			else if (eCurPanel == eILSPanel.Player)
			{
				ILSPanelPlayer pPanelPlayer = (ILSPanelPlayer)ILSSingleton<ILSPanelManager>.inst.GetPanel(eILSPanel.Player);
				// Each player screen mode maps to its own stage. A mode whose stage is already
				// cleared starts nothing.
				if (pPanelPlayer.m_curMode == ILSPanelPlayer.eMode.Base && StageClear[(int)eTutorialStage.Player] != 1)
					eCurState = eTutorialStage.Player;
				else if (pPanelPlayer.m_curMode == ILSPanelPlayer.eMode.Addup && StageClear[(int)eTutorialStage.PlayerSynthesis] != 1)
					eCurState = eTutorialStage.PlayerSynthesis;
				else if (pPanelPlayer.m_curMode == ILSPanelPlayer.eMode.Enhance && StageClear[(int)eTutorialStage.PlayerEnchance] != 1)
					eCurState = eTutorialStage.PlayerEnchance;
				else if (pPanelPlayer.m_curMode == ILSPanelPlayer.eMode.Combine && StageClear[(int)eTutorialStage.PlayerCombine] != 1)
					eCurState = eTutorialStage.PlayerCombine;
				else if (pPanelPlayer.m_curMode == ILSPanelPlayer.eMode.Exchange && StageClear[(int)eTutorialStage.PlayerExchange] != 1)
					eCurState = eTutorialStage.PlayerExchange;
				else if (pPanelPlayer.m_curMode == ILSPanelPlayer.eMode.ExpAdd && StageClear[(int)eTutorialStage.PlayerEXP] != 1)
					eCurState = eTutorialStage.PlayerEXP;
			}
			
			if (eCurState != eTutorialStage.Basic)
			{
				Begin(eCurState);
				// While a stage runs, no other screen is checked, and the step moves only through
				// AddStep, SubStep or Skip.
				while (m_tutorialStep < GetCount(eCurState))
				{
					if (m_bActive == false)
						EnableStep(m_tutorialStep, true);
					
					yield return null;
				};
				// Ends the stage. This coroutine then continues with the completion check below.
				Skip();
			}

			bool bComplete = true;
			// Any nonzero entry counts as cleared.
			for (int i = 0; i < (int)eTutorialStage.eNum; ++i)
			{
			
				if (StageClear[i] == 0)
				{
					bComplete = false;
					break;
				}
			}
			if (bComplete)
			{
				MarkAllClear();
				yield break;
			}

			// Waits one frame before checking the screen again.
			yield return null;
		}
	}


}
