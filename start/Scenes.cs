// The host's part of the engine: what the two Unity scenes held, built in code.
using System;
using System.Reflection;
using UnityEngine;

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
		("PopupWebView", "ILSCtrlWebView") };

	// The singletons that the code finds by class name, under Root as in the scene.
	static readonly string[] s_Managers = {
		"ILSDataManager", "ILSWebServer", "ILSClubManager", "ILSAndroidManager", "ILSKakaoManager", "ILSAdsManager",
		"ILSBobardoManager", "ILoveSoccer.ILSAudioManager", "ILoveSoccer.ILSGridController", "ILSTutorialManager",
		"ILSTacticsManager", "ILSGPGSManager", "ILSCardManager", "ILSChattingManager", "ILSLiveManager",
		"ILSEmblemManager", "ILSUniformManager", "ILSIllustratedManager", "ILSColorManager" };

	static readonly Assembly s_Game = typeof(ILSPanel).Assembly;

	public static void Register()
	{
		Engine.RegisterScene(0, BuildIntro);
		Engine.RegisterScene(1, BuildMain);
	}

	static void BuildIntro()
	{
		GameObject go = new GameObject("ILSOpening");
		go.SetActive(false);
		ILSOpening opening = go.AddComponent<ILSOpening>();
		opening.m_trmOpening = new Transform[] { Child(go, "m_trmOpening0", null).transform, Child(go, "m_trmOpening1", null).transform };
		Child(opening.m_trmOpening[0].gameObject, "sprLogo", null);
		Child(opening.m_trmOpening[0].gameObject, "sprText", null);
		go.SetActive(true);
	}

	static void BuildMain()
	{
		GameObject root = new GameObject("Root");
		root.SetActive(false);
		foreach (string name in s_Managers)
		{
			Type t = s_Game.GetType(name);
			if (t != null)
				Child(root, t.Name, t);
		}

		GameObject panels = Child(root, "ILSPanelManager", null);
		ILSPanel[] pnlList = new ILSPanel[(int)eILSPanel.Count];
		for (int i = 0; i < pnlList.Length; i++)
			if (s_Panels[i] != null)
				pnlList[i] = (ILSPanel)Child(panels, s_Panels[i], s_Game.GetType(s_Panels[i])).GetComponent(s_Game.GetType(s_Panels[i]));
		ILSPanelManager pm = panels.AddComponent<ILSPanelManager>();
		pm.m_pnlList = pnlList;

		GameObject ctrls = Child(root, "ILSCtrlManager", null);
		string[] names = Enum.GetNames(typeof(eCtrl));
		ILSCtrl[] ctrlList = new ILSCtrl[names.Length];
		for (int i = 0; i < names.Length; i++)
		{
			string cls = "ILSCtrl" + names[i];
			foreach (var (member, name) in s_CtrlNames)
				if (member == names[i]) cls = name;
			Type t = s_Game.GetType(cls);
			if (t != null && typeof(ILSCtrl).IsAssignableFrom(t))
			{
				GameObject go = Child(ctrls, cls, t);
				go.SetActive(false);
				ctrlList[i] = (ILSCtrl)go.GetComponent(t);
			}
		}
		ILSCtrlManager cm = ctrls.AddComponent<ILSCtrlManager>();
		cm.m_ctrlList = ctrlList;

		SizeArrays(root);
		Wire(root);
		root.SetActive(true);
		new GameObject("ILSScenePartialRun", typeof(ILSScenePartialRun));
	}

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
		("ILSCtrlContextMenu", "m_sprNewAlarm", 5),
		("ILSCtrlPopupSignup", "m_chkButton", 2),
		("ILoveSoccer.ILSAudioManager", "m_audioBGM", 5),
		("ILoveSoccer.ILSAudioManager", "m_audioClip", 3),
	};

	// Change events that the scene wired from a widget (or each widget of an array) to its control's method.
	static readonly (string, string, string)[] s_Events = {
		("ILSCtrlPopupSignup", "m_chkButton", "OnClickCheckBox"),
		("ILSCtrlPopupChatting", "m_popupListChannel", "SetChannel"),
	};

	static void Wire(GameObject root)
	{
		foreach (var (cls, field, method) in s_Events)
			foreach (Component c in root.GetComponentsInChildren(s_Game.GetType(cls), true))
			{
				object v = c.GetType().GetField(field, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(c);
				foreach (object w in v is Array a ? a : new[] { v })
					((System.Collections.Generic.List<EventDelegate>)w.GetType().GetField("onChange").GetValue(w)).Add(new EventDelegate((MonoBehaviour)c, method));
			}
	}

	static void SizeArrays(GameObject root)
	{
		foreach (var (cls, field, count) in s_Arrays)
		{
			Type t = s_Game.GetType(cls);
			FieldInfo f = t?.GetField(field, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			if (f == null)
				continue;
			foreach (Component c in root.GetComponentsInChildren(t, true))
			{
				Type e = f.FieldType.GetElementType();
				Array a = Array.CreateInstance(e, count);
				for (int i = 0; i < count; i++)
				{
					if (!typeof(Component).IsAssignableFrom(e) && e != typeof(GameObject))
					{
						a.SetValue(Activator.CreateInstance(e), i);
						continue;
					}
					GameObject go = Child(c.gameObject, field + i, e == typeof(GameObject) || e == typeof(Transform) ? null : e);
					a.SetValue(e == typeof(GameObject) ? go : e == typeof(Transform) ? go.transform : go.GetComponent(e), i);
				}
				f.SetValue(c, a);
			}
		}
	}
}
