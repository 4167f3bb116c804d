// The host's part of the engine: what the two Unity scenes held, built in code.
using System;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Builds the opening and main scene hierarchies in code and registers the two builders with Engine
/// under scene indices 0 and 1. BuildMain creates an inactive Root and fills it with the manager
/// singletons, the screens in eILSPanel order and the popups in eCtrl order, looking up each class
/// by name in the game's assembly. It hands the screen and popup lists to ILSPanelManager and
/// ILSCtrlManager. The tables below then drive reflection passes in a fixed order: AddParts,
/// SizeArrays, AddParts again, then Wire. After that a few screens get hand-built pieces and Root
/// is switched on. Each pass also searches inactive objects, so it reaches everything while Root is
/// still off.
/// </summary>
public static class Scenes
{
	// eILSPanel order; null where the game has no screen class (LivePrevious).
	static readonly string[] s_Panels = {
		"ILSPanelLogin", "ILSPanelCreateClub", "ILSPanelHome", "ILSPanelClub", "ILSPanelSquad", "ILSPanelPlayer",
		"ILSPanelMission", "ILSPanelMatch", "ILSPanelMatchArcade", "ILSPanelMatchRanking", "ILSPanelMatchAMatch",
		"ILSPanelMatchTournament", "ILSPanelMatchDSLeague", "ILSPanelMatchInfinity", null, "ILSPanelLive",
		"ILSPanelLiveReward", "ILSPanelShop", "ILSPanelMail", "ILSPanelCabinet", "ILSPanelFriend", "ILSPanelOption",
		"ILSPanelAssosiation", "ILSPanelAuction" };

	// eCtrl members whose class is not ILSCtrl + the member's name.
	static readonly (string, string)[] s_CtrlNames = {
		("PopupFindOpponent", "ILSPopupFindOpponent"), ("PupupClubInfo", "ILSCtrlPopupClubInfo"),
		("PopupMemoSend", "ILSCtrlPopupEMail"), ("PopupMemoRead", "ILSCtrlPopupEMailRead"),
		("PopupMemoList", "ILSCtrlPopupMemo"), ("PopupLeagueReward", "ILSCtrlPopupLeaugeReward"),
		("PopupLeagueResult", "ILSCtrlPopupWorldRankingResult"), ("PopupEventBox3D", "ILSCtrlPopupEventBox"),
		("PopupWebView", "ILSCtrlWebView"), ("PopupAssoFound", "ILSCtrlPopupAssosiationFound"),
		("PopupAssoChangeName", "ILSCtrlPopupAssosiationChangeName"), ("PopupAssoChangeEmblem", "ILSCtrlPopupAssosiationChangeEmblem"),
		("PopupAssoInvite", "ILSCtrlPopupAssosiationInvite"), ("PopupAssoDonation", "ILSCtrlPopupAssosiationDonation"),
		("PopupAssoLevelUp", "ILSCtrlPopupAssosiationLevelUp"), ("PopupAssoUpgrade", "ILSCtrlPopupAssosiationUpgrade"),
		("PopupAssoAdjust", "ILSCtrlPopupAssosiationAdjust"), ("PopupAssoMandate", "ILSCtrlPopupAssosiationMandate") };

	// The singletons that the code finds by class name, under Root as in the scene.
	static readonly string[] s_Managers = {
		"ILSDataManager", "ILSWebServer", "ILSClubManager", "ILSAndroidManager", "ILSKakaoManager", "ILSAdsManager",
		"ILSBobardoManager", "ILoveSoccer.ILSAudioManager", "ILoveSoccer.ILSGridController", "ILSTutorialManager",
		"ILSTacticsManager", "ILSGPGSManager", "ILSCardManager", "ILSChattingManager", "ILSLiveManager",
		"ILSEmblemManager", "ILSUniformManager", "ILSIllustratedManager", "ILSColorManager" };

	/// <summary>
	/// Every class name in the tables is resolved in this assembly by full name, so a namespaced
	/// class needs its namespace, as with "ILoveSoccer.ILSAudioManager"; an unknown name gives null
	/// rather than throwing.
	/// </summary>
	static readonly Assembly s_Game = typeof(ILSPanel).Assembly;

	public static void Register()
	{
		Engine.RegisterScene(0, BuildIntro);
		Engine.RegisterScene(1, BuildMain);
	}

	static void BuildIntro()
	{
		GameObject go = new GameObject("ILSOpening");
		// The object stays off while ILSOpening is added and its transforms are filled, and is
		// switched on only once they exist.
		go.SetActive(false);
		ILSOpening opening = go.AddComponent<ILSOpening>();
		// Two plain children with no components, m_trmOpening0 and m_trmOpening1; only the first
		// gets the sprLogo and sprText children below.
		opening.m_trmOpening = new Transform[] { Child(go, "m_trmOpening0", null).transform, Child(go, "m_trmOpening1", null).transform };
		Child(opening.m_trmOpening[0].gameObject, "sprLogo", null);
		Child(opening.m_trmOpening[0].gameObject, "sprText", null);
		go.SetActive(true);
	}

	static void BuildMain()
	{
		GameObject root = new GameObject("Root");
		// Root stays inactive until the very end, so everything under it, however deep, is built
		// before any of it becomes active.
		root.SetActive(false);
		foreach (string name in s_Managers)
		{
			// A manager whose class is not in the assembly is skipped silently. The child takes
			// the short type name, so "ILoveSoccer.ILSAudioManager" becomes an object named
			// ILSAudioManager.
			Type t = s_Game.GetType(name);
			if (t != null)
				Child(root, t.Name, t);
		}

		GameObject panels = Child(root, "ILSPanelManager", null);
		ILSPanel[] pnlList = new ILSPanel[(int)eILSPanel.Count];
		// Indexes s_Panels by eILSPanel value, so s_Panels must hold a name or null for each value
		// below Count, in enum order, or this throws. A null entry leaves that screen's slot null.
		for (int i = 0; i < pnlList.Length; i++)
			if (s_Panels[i] != null)
				pnlList[i] = (ILSPanel)Child(panels, s_Panels[i], s_Game.GetType(s_Panels[i])).GetComponent(s_Game.GetType(s_Panels[i]));
		ILSPanelManager pm = panels.AddComponent<ILSPanelManager>();
		pm.m_pnlList = pnlList;

		GameObject ctrls = Child(root, "ILSCtrlManager", null);
		// Enum.GetNames lists members in value order, and ctrlList is indexed by that position.
		// The later lookups by (int)eCtrl.X therefore hold only while eCtrl's values run 0, 1, 2
		// and so on, without gaps or repeats.
		string[] names = Enum.GetNames(typeof(eCtrl));
		ILSCtrl[] ctrlList = new ILSCtrl[names.Length];
		for (int i = 0; i < names.Length; i++)
		{
			// The default class is ILSCtrl plus the member name, so PopupTutorial gives
			// ILSCtrlPopupTutorial; a matching s_CtrlNames pair overrides it, so PopupMemoSend
			// gives ILSCtrlPopupEMail.
			string cls = "ILSCtrl" + names[i];
			foreach (var (member, name) in s_CtrlNames)
				if (member == names[i]) cls = name;
			Type t = s_Game.GetType(cls);
			// A class that is missing, or that does not derive from ILSCtrl, leaves a null slot
			// and creates no object.
			if (t != null && typeof(ILSCtrl).IsAssignableFrom(t))
			{
				GameObject go = Child(ctrls, cls, t);
				// Each popup's own active flag is off, so it stays hidden after Root is switched
				// on.
				go.SetActive(false);
				ctrlList[i] = (ILSCtrl)go.GetComponent(t);
			}
		}
		ILSCtrlManager cm = ctrls.AddComponent<ILSCtrlManager>();
		cm.m_ctrlList = ctrlList;

		// A screen's field for one of the manager's popups is that popup, as the scene referenced it.
		foreach (ILSPanel panel in pnlList)
			foreach (FieldInfo f in panel == null ? new FieldInfo[0] : panel.GetType().GetFields())
			{
				// Matches on the exact runtime type, so a field typed as a base class of a control
				// is left alone; when several controls match, the first one wins.
				ILSCtrl ctrl = Array.Find(ctrlList, c => c != null && c.GetType() == f.FieldType);
				// Only a field that already holds a different component is swapped, and a null
				// field stays null. The old value's whole object is destroyed before the field is
				// pointed at the manager's shared control.
				if (ctrl != null && f.GetValue(panel) is Component own && own != ctrl)
				{
					UnityEngine.Object.DestroyImmediate(own.gameObject);
					f.SetValue(panel, ctrl);
				}
			}

		// Parts first, so that arrays of the controls they add are sized too; then parts of the slots' own fields.
		AddParts(root);
		// Besides sizing, SizeArrays gives each new slot the s_SlotParts parts listed for its
		// class and field. Its rows run in table order, so a row can only find instances that an
		// earlier row created as slots. A class whose instances appear only in the second AddParts
		// never gets its arrays sized.
		SizeArrays(root);
		AddParts(root);
		// Wire comes last because it reads fields, arrays included, that the passes above fill. It
		// appends to each widget's onChange list, so a second call would add every delegate twice.
		Wire(root);
		// The reward screen's clip ends with the three face-down rewards and their hints shown.
		AnimationClip clip = new AnimationClip();
		// The paths m_btnRewardBack0..2 and m_trmSelectAssistPanel0..2 are the names SizeArrays
		// gave those two fields' three slots, so the curves reach them relative to the reward
		// screen. Each curve runs from off at time 0 to on at time 1, with flat tangents.
		for (int i = 0; i < 3; i++)
			foreach (string path in new[] { "m_btnRewardBack" + i, "m_trmSelectAssistPanel" + i })
				clip.SetCurve(path, typeof(GameObject), "m_IsActive", new AnimationCurve(new Keyframe(0, 0, 0, 0), new Keyframe(1, 1, 0, 0)));
		// The Animation comes from the s_SlotParts row that puts one on ILSPanelLiveReward's own
		// object during AddParts; without that row this line finds no Animation and fails.
		pnlList[(int)eILSPanel.LiveReward].GetComponent<Animation>().clip = clip;
		// Both popups must have a slot in ctrlList, which means their classes resolved in the loop
		// above, or these lines fail on a null slot.
		BuildTutorial(ctrlList[(int)eCtrl.PopupTutorial].gameObject);
		BuildChat((ILSCtrlPopupChatting)ctrlList[(int)eCtrl.PopupChatting]);
		// The association's labels hang under its page 1, hidden with it while the club has no association.
		ILSPanelAssosiation asso = (ILSPanelAssosiation)pnlList[(int)eILSPanel.Assosiation];
		// Runs after SizeArrays has made m_objPage's two slots, m_objPage0 and m_objPage1; the
		// labels move under the second of them.
		foreach (UILabel l in new[] { asso.m_lblLevel, asso.m_lblName, asso.m_lblFoundDate, asso.m_lblLeaderName, asso.m_lblFunds })
			l.transform.parent = asso.m_objPage[1].transform;
		// Switches the whole tree on in one step, now that every field, array and part is in
		// place.
		root.SetActive(true);
		new GameObject("ILSScenePartialRun", typeof(ILSScenePartialRun));
	}

	// The tutorial popup's steps, found by name: each tied to the screen it shows on (None: a Sub step, shown on any), its
	// text (table "tutorial", the step's name) on a label; ":N" marks a step that moves on by itself after N seconds.
	static readonly (eILSPanel, string)[] s_TutorialSteps = {
		(eILSPanel.Home, "eStep1 eStep2:4 eStep3"), (eILSPanel.ClubManage, "eStep4 eStep5"), (eILSPanel.Home, "eStep6"), (eILSPanel.Squad, "eStep7 eStep8:4 eStep9"),
		(eILSPanel.Home, "eStep10"), (eILSPanel.Player, "eStep11 eStep12"), (eILSPanel.Home, "eStep13"), (eILSPanel.Match, "eStep14"), (eILSPanel.MatchArcade, "eStep15"),
		(eILSPanel.Live, "eStep16:5 eStep17:5 eStep18:5"), (eILSPanel.LiveReward, "eStep19"), (eILSPanel.None, "eStep20 eStepSubEnd"),
		(eILSPanel.Home, "eStep21 eStep22 eStep26"), (eILSPanel.Shop, "eStep27 eStep28 eStep29"), (eILSPanel.Home, "eStep30"), (eILSPanel.Mail, "eStep31 eStep32"),
		(eILSPanel.Home, "eStep33"), (eILSPanel.Mission, "eStep34 eStep35"), (eILSPanel.Home, "eStep36"), (eILSPanel.Friend, "eStep37 eStep38"),
		(eILSPanel.Home, "eStep39:4 eStep40 eStep41 eStep42 eStepEnd"),
		(eILSPanel.ClubManage, "eStepClub1 eStepClub2 eStepClub3 eStepClub4 eStepClub5"),
		(eILSPanel.Squad, "eStepSquad1 eStepSquad2 eStepSquad3 eStepSquad4 eStepSquad5 eStepSquadTactice1 eStepSquadTactice2"),
		(eILSPanel.Squad, "eStepSquadSetPiece1 eStepSquadSetPiece2 eStepSquadSetPiece3 eStepSquadSetPiece4 eStepSquadSetPiece5"),
		(eILSPanel.MatchArcade, "eStepMatchArcade1 eStepMatchArcade2 eStepMatchArcade3"), (eILSPanel.MatchAMatch, "eStepMatchAmatch1 eStepMatchAmatch2 eStepMatchAmatch3"),
		(eILSPanel.MatchWorldRaking, "eStepMatchWorldRaking1 eStepMatchWorldRaking2 eStepMatchWorldRaking3 eStepMatchWorldRaking4 eStepMatchWorldRaking5"),
		(eILSPanel.MatchDreamLeague, "eStepMatchDreamLeague1 eStepMatchDreamLeague2 eStepMatchDreamLeague3 eStepMatchDreamLeague4 eStepMatchDreamLeague5"),
		(eILSPanel.MatchTournament, "eStepMatchWorldTournament1 eStepMatchWorldTournament2 eStepMatchWorldTournament3 eStepMatchWorldTournament4"),
		(eILSPanel.MatchChallenge, "eStepMatchInfinity1 eStepMatchInfinity2 eStepMatchInfinity3 eStepMatchInfinity4"),
		(eILSPanel.Player, "eStepPlayer1 eStepPlayer2 eStepPlayer3 eStepPlayer4 eStepPlayer5 eStepPlayer6 eStepPlayer7 eStepPlayer8 eStepPlayer9 eStepPlayer10 eStepPlayer11 eStepPlayer12"),
		(eILSPanel.Player, "eStepPlayerSynthesis1 eStepPlayerSynthesis2 eStepPlayerSynthesis3 eStepPlayerEnchance1 eStepPlayerEnchance2 eStepPlayerEnchance3"),
		(eILSPanel.Player, "eStepPlayerCombine1 eStepPlayerCombine2 eStepPlayerCombine3 eStepPlayerExchange1 eStepPlayerExchange2 eStepPlayerExchange3 eStepPlayerExchange4 eStepPlayerEXP1"),
	};

	/// <summary>
	/// Each step becomes an inactive child of the popup, named after the step, with an
	/// ILSCtrlTutorial. Each also gets an lblText child whose ILSLocalLabel looks up the step's
	/// name in the "tutorial" category. The children follow the table's order.
	/// </summary>
	static void BuildTutorial(GameObject popup)
	{
		foreach (var (panel, steps) in s_TutorialSteps)
			foreach (string step in steps.Split(' '))
			{
				string[] a = step.Split(':');
				GameObject go = Child(popup, a[0], typeof(ILSCtrlTutorial));
				go.SetActive(false);
				ILSCtrlTutorial ctrl = go.GetComponent<ILSCtrlTutorial>();
				ctrl.m_eActivePanel = panel;
				// For example, "eStep2:4" on Home gives Timeout with 4 seconds, and "eStep1" gives
				// Basic with 0. Every step of a None entry is Sub whatever its suffix, though a
				// suffix would still set the duration below.
				ctrl.m_eType = panel == eILSPanel.None ? eCtrlTutorialType.Sub : a.Length > 1 ? eCtrlTutorialType.Timeout : eCtrlTutorialType.Basic;
				ctrl.m_fDuration = a.Length > 1 ? float.Parse(a[1]) : 0;
				ILSLocalLabel local = Child(go, "lblText", typeof(UILabel)).AddComponent<ILSLocalLabel>();
				local.m_LanguageCategory = "tutorial";
				local.m_LanguageKey = a[0];
			}
	}

	// The chat popup's channel list, filled by the first commit's ILSLocalList from the text table's channel rows; its colour
	// picker's plain palette, an icon (a box painted its colour) each; the emoticon picker's 36 icons (codes 1 to 36), each
	// a label that held its glyph, art that is not here: blank placeholders.
	static readonly Color[] s_ChatColors = { Color.black, Color.white, new Color(1, 0, 0), new Color(0, 0.6f, 0), new Color(0, 0, 1), new Color(1, 0.6f, 0), new Color(0.6f, 0, 0.8f), new Color(0, 0.7f, 0.7f) };

	static void BuildChat(ILSCtrlPopupChatting popup)
	{
		// The list goes on the channel popup list's own object, and the keys "1" to "5" give five
		// channel rows.
		ILSLocalList list = popup.m_popupListChannel.gameObject.AddComponent<ILSLocalList>();
		list.szCategory = "channel";
		list.szKey = new[] { "1", "2", "3", "4", "5" };
		popup.m_ctrlChatColorTable.m_colorList = s_ChatColors;
		// One icon per palette colour, icon0 to icon7 for the eight colours, each holding a box
		// sprite; the count follows s_ChatColors' length.
		for (int i = 0; i < s_ChatColors.Length; i++)
			Child(Child(popup.m_ctrlChatColorTable.m_rootIcons.gameObject, "icon" + i, null), "box", typeof(UISprite));
		// A fixed 36 emoticon icons, icon0 to icon35, each with an empty lblEmoticon label.
		for (int i = 0; i < 36; i++)
			Child(Child(popup.m_ctrlChatEmoticon.m_rootIcons.gameObject, "icon" + i, null), "lblEmoticon", typeof(UILabel));
	}

	/// <summary>
	/// Returns the new object, not the component, so callers fetch the component with GetComponent.
	/// </summary>
	static GameObject Child(GameObject parent, string name, Type component)
	{
		GameObject go = new GameObject(name);
		go.transform.parent = parent.transform;
		if (component != null)
			go.AddComponent(component);
		return go;
	}

	// Arrays that the jobs index, sized as the scene had them: one child a slot, named after the field.
	static readonly (string, string, int)[] s_Arrays = {
		("ILSPanelLogin", "m_trmLogin", 3),
		("ILSPanelMatch", "m_matchBtn", 6),
		("ILSPanelMatchTournament", "m_lblState", 2), ("ILSPanelMatchTournament", "m_lblApplyText", 2), ("ILSPanelMatchTournament", "m_lblAwayInfo", 2),
		("ILSPanelMatchTournament", "m_lblAwayName", 2), ("ILSPanelMatchTournament", "m_btnApply", 2), ("ILSPanelMatchTournament", "m_btnVS", 2),
		("ILSPanelMission", "m_tabIcon", 3),
		("ILSPanelPlayer", "m_popupList", 2),
		("ILSPanelMail", "m_btnOrder", 2),
		("ILSPanelShop", "m_btnAds", 3),
		("ILSPanelLiveReward", "m_trmPreviewItem", 3), ("ILSPanelLiveReward", "m_pfRewardItem", 3), ("ILSPanelLiveReward", "m_btnRewardBack", 3),
		("ILSPanelLiveReward", "m_trmSelectAssistPanel", 3), ("ILSPanelLiveReward", "MaterialReward3D", 25),
		("ILSPanelFriend", "m_ctrlView", 3),
		("ILSPanelAssosiation", "m_ctrlView", 4), ("ILSPanelAssosiation", "m_objPage", 2),
		("ILSPanelAuction", "m_ctrlView", 3),
		("ILSCtrlContextMenu", "m_sprNewAlarm", 5), ("ILSCtrlHomeListItem", "m_ctrlEventBuff", 8),
		("ILSCtrlChat", "m_trmItemPrefab", 2),
		("ILSCtrlPopupChatting", "m_ctrlItemPrefab", 2),
		("ILSCtrlPopupSignup", "m_chkButton", 2),
		("ILSCtrlPopupExchange", "m_lblPrice", 2), ("ILSCtrlPopupExchange", "m_btnExchange", 2),
		("ILSCtrlWebView", "m_btnMovePage", 2),
		("ILSCtrlPopupTourVS", "m_ctrlVSList", 16), ("ILSCtrlPopupTourVS", "m_sprTropy", 2),
		("ILSCtrlItemTourVS", "m_lblName", 2), ("ILSCtrlItemTourVS", "m_lblNation", 2), ("ILSCtrlItemTourVS", "m_lblScore", 2), ("ILSCtrlItemTourVS", "m_ctrlEmblem", 2),
		("ILSCtrlEmblem", "m_sprPart", 4),
		("ILSCtrlDisplayTournamentInfo", "m_lblContent1", 2), ("ILSCtrlDisplayTournamentInfo", "m_lblContent2", 2),
		("ILSCtrlLeagueInfo", "m_ctrlSlider", 7),
		("ILSCtrlItemHistory", "m_lblLabels", 6),
		("ILSCtrlPopupLiveResult", "m_lblReward", 3),
		("ILSCtrlPopupDetail", "m_ctrlSkill", 3), ("ILSCtrlPopupDetail", "m_ctrlTraining", 3), ("ILSCtrlProgressIcon", "m_sprIcon", 7),
		("ILSCtrlItemMatchArcade", "m_sprProgress", 5), ("ILSCtrlItemMatchArcade", "m_tabColor", 7),
		("ILSCtrlItemRankFriend", "m_trmTropy", 3),
		("ILoveSoccer.ILSAudioManager", "m_audioBGM", 5),
		("ILoveSoccer.ILSAudioManager", "m_audioClip", 3),
	};

	// What a field's object (each slot of an array field; "" the component's own object) carried besides its type:
	// a component on it, or children at the paths (';' between them) that the code finds.
	static readonly (string, string, string, Type)[] s_SlotParts = {
		("ILSCtrlItemShop", "m_trmPrefabRoot", "card;expcard;jokercard;equip;GP;SP;MP;CP;SlotExtent;ChangeClubName;herocard", null),
		("ILSCtrlItemShop", "m_btnPurchase", "lblText", typeof(UILabel)), ("ILSCtrlItemShop", "m_btnPurchase", "sprActive", null),
		("ILSCtrlItemShop", "m_btnPurchase", "", typeof(BoxCollider)),
		("ILSCtrlPopupAddup", "m_ctrlField", Slots(20), typeof(ILSCtrlFieldItem)), ("ILSCtrlPopupExpAdd", "m_ctrlField", Slots(20), typeof(ILSCtrlFieldItem)),
		("ILSCtrlPopupExchange", "m_ctrlField", Slots(8), typeof(ILSCtrlFieldItem)),
		("ILSCtrlPopupExchange", "m_ctrlField", Slots(8, "/Cover/sprEnable", "/Cover/sprDisable", "/Cover/sprShuffleLock", "/Cover/sprShuffleUnlock"), null),
		("ILSCardManager", "m_pfCardSlot", "", typeof(BoxCollider)),
		("ILSCtrlPopupTraining", "m_pfItem", "", typeof(UIDragScrollView)), ("ILSCtrlPopupTraining", "m_pfItem", "", typeof(ILoveSoccer.ILSButtonMessage)),
		("ILSCtrlItemMission", "m_btnReward", "", typeof(UIImageButton)), ("ILSCtrlItemMission", "", "", typeof(UIDragScrollView)),
		("ILSCtrlItemFriend", "m_btnTrophy", "", typeof(UIImageButton)), ("ILSCtrlItemFriend", "m_btnMatch", "", typeof(UIImageButton)), ("ILSCtrlItemFriend", "m_btnMatch", "lblState", null),
		("ILSCtrlItemMatchArcadeMission", "m_btnReward", "", typeof(UIImageButton)),
		("ILSPanelMatchAMatch", "m_prefNation", "", typeof(ILoveSoccer.ILSButtonMessage)), ("ILSPanelMatchAMatch", "m_prefNation", "", typeof(ILSCheckboxOption)),
		("ILSPanelMatchAMatch", "m_prefNation", "sprFlag", typeof(UISprite)), ("ILSPanelMatchAMatch", "m_prefNation", "lblNation;lblGrade;lblLevel", typeof(UILabel)),
		("ILSPanelMatchAMatch", "m_pfItem", "lblClubName;lblRank;lblTobLevel;lblNationCode", typeof(UILabel)), ("ILSPanelMatchAMatch", "m_pfItem", "", typeof(ILSCtrlItemRankFriend)),
		("ILSPanelLiveReward", "", "", typeof(Animation)),
		("ILSPanelMatch", "m_matchBtn", "sprLock/lblLock", typeof(UILabel)), ("ILSPanelMatch", "m_matchBtn", "sprGuidLine", null),
		("ILSPanelMatch", "m_matchBtn", "newSeason", null),
		("ILSPanelPlayer", "m_popupList", "", typeof(UIImageButton)),
		("ILSCtrlPopupAddup", "m_ctrlField", "m_grid/Slot1", typeof(ILSCtrlFieldItem)),
		("ILSCtrlChat", "m_trmItemPrefab", "", typeof(ILSCtrlItemChat)),
		("ILSCtrlChat", "", "", typeof(UIPanel)), ("ILSCtrlChat", "", "", typeof(UIScrollView)), ("ILSCtrlChat", "m_grdOutput", "", typeof(ILSGridExtention)),
		("ILSCtrlPopupSquadList", "m_prefSquad", "", typeof(ILoveSoccer.ILSButtonMessage)),
		("ILSCtrlPopupChatting", "", "", typeof(UIPanel)), ("ILSCtrlPopupChatting", "", "", typeof(UIScrollView)), ("ILSCtrlPopupChatting", "m_grdOutput", "", typeof(ILSGridExtention)),
	};

	// The slots of a card field, Slot1..SlotN in its grid, or the given children of each.
	static string Slots(int n, params string[] parts)
	{
		// Builds one ';'-joined path list for AddPart, with slots numbered from 1. Slots(2) gives
		// "m_grid/Slot1;m_grid/Slot2". Slots(2, "/A", "/B") gives
		// "m_grid/Slot1/A;m_grid/Slot1/B;m_grid/Slot2/A;m_grid/Slot2/B".
		string sz = "";
		for (int i = 1; i <= n; i++)
			foreach (string part in parts.Length == 0 ? new[] { "" } : parts)
				sz += (sz == "" ? "" : ";") + "m_grid/Slot" + i + part;
		return sz;
	}

	// Change events that the scene wired from a widget (or each widget of an array) to its control's method.
	static readonly (string, string, string)[] s_Events = {
		("ILSCtrlPopupSignup", "m_chkButton", "OnClickCheckBox"),
		("ILSCtrlPopupChatting", "m_popupListChannel", "SetChannel"),
		("ILSPanelPlayer", "m_popupList", "OnChangeSort"),
		("ILSPanelOption", "m_sliderBGM", "OnChangeSliderBGM"), ("ILSPanelOption", "m_sliderEffect", "OnChangeSliderEffect"),
	};

	/// <summary>
	/// For each s_Events row, every component of that class under Root, inactive ones included,
	/// gets an EventDelegate to the named method on itself. The delegate is added to the onChange
	/// list of the widget in the named field.
	/// </summary>
	static void Wire(GameObject root)
	{
		foreach (var (cls, field, method) in s_Events)
			foreach (Component c in root.GetComponentsInChildren(s_Game.GetType(cls), true))
			{
				// The field may be public or not. Its widget, or each array element, must be set
				// and must have a public onChange field that is a List<EventDelegate>, or the
				// lookup or cast fails.
				object v = c.GetType().GetField(field, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(c);
				// A single widget is wrapped in a one-element array so both cases share one loop;
				// for example, each of m_chkButton's two slots gets OnClickCheckBox.
				foreach (object w in v is Array a ? a : new[] { v })
					((System.Collections.Generic.List<EventDelegate>)w.GetType().GetField("onChange").GetValue(w)).Add(new EventDelegate((MonoBehaviour)c, method));
			}
	}

	/// <summary>
	/// Paths are separated by ';' and nested with '/'. "sprLock/lblLock" with UILabel finds or
	/// makes sprLock, then lblLock under it, and puts the UILabel only on lblLock.
	/// </summary>
	static void AddPart(GameObject go, string paths, Type component)
	{
		foreach (string path in paths.Split(';'))
		{
			GameObject p = go;
			// Empty segments are dropped, so the empty path resolves to go itself; that is how
			// m_btnPurchase's BoxCollider lands on the button's own object. An existing child of
			// that name is reused rather than duplicated.
			foreach (string n in path.Split('/', StringSplitOptions.RemoveEmptyEntries))
				p = p.transform.Find(n)?.gameObject ?? Child(p, n, null);
			// Adds the component only when the object lacks one, so the second AddParts call adds
			// nothing to objects already done.
			if (component != null && !p.GetComponent(component))
				p.AddComponent(component);
		}
	}

	/// <summary>
	/// Finds the instances of each row's class afresh on every call, so the second call reaches the
	/// objects that SizeArrays made since the first.
	/// </summary>
	static void AddParts(GameObject root)
	{
		foreach (var (cls, field, path, component) in s_SlotParts)
			foreach (Component c in root.GetComponentsInChildren(s_Game.GetType(cls), true))
			{
				// An empty field name means the component's own object. Otherwise only public
				// fields are read, so a field named here must be public and must already hold a
				// GameObject or a Component; a null value fails.
				object v = field == "" ? c : c.GetType().GetField(field).GetValue(c);
				// Array fields are skipped because SizeArrays gives parts to their slots as it
				// creates them.
				if (!(v is Array))
					AddPart(v is GameObject g ? g : ((Component)v).gameObject, path, component);
			}
	}

	static void SizeArrays(GameObject root)
	{
		foreach (var (cls, field, count) in s_Arrays)
		{
			Type t = s_Game.GetType(cls);
			// A class or field that is not found is skipped here, unlike in AddParts and Wire. The
			// field may be public or not, but it must be an array, or GetElementType gives null
			// and no array can be made.
			FieldInfo f = t?.GetField(field, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			if (f == null)
				continue;
			foreach (Component c in root.GetComponentsInChildren(t, true))
			{
				Type e = f.FieldType.GetElementType();
				// A new array is built for each instance; for example, m_matchBtn with 6 gives
				// children m_matchBtn0 to m_matchBtn5 on each ILSPanelMatch.
				Array a = Array.CreateInstance(e, count);
				for (int i = 0; i < count; i++)
				{
					// Elements that are neither a component nor a GameObject get a plain new
					// instance and no child object.
					if (!typeof(Component).IsAssignableFrom(e) && e != typeof(GameObject))
					{
						a.SetValue(Activator.CreateInstance(e), i);
						continue;
					}
					// GameObject and Transform slots need no added component, since every object
					// already has its Transform; any other component type is added to the child
					// and stored as the slot.
					GameObject go = Child(c.gameObject, field + i, e == typeof(GameObject) || e == typeof(Transform) ? null : e);
					a.SetValue(e == typeof(GameObject) ? go : e == typeof(Transform) ? go.transform : go.GetComponent(e), i);
					// Each new slot gets this class's and field's s_SlotParts parts right away;
					// for example, every m_matchBtn slot gets sprLock/lblLock, sprGuidLine and
					// newSeason.
					foreach (var (pc, pf, path, pt) in s_SlotParts)
						if (pc == cls && pf == field)
							AddPart(go, path, pt);
				}
				// Replaces the field's whole array, so whatever it held before is dropped from the
				// field but not destroyed.
				f.SetValue(c, a);
			}
		}
	}
}
