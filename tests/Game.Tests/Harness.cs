extern alias server;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Builds the scenes through the start's own code, against the server stand-in in this process.
public static class Harness
{
	static server::GameServer s_server;
	static int s_iPort;

	public static List<string> Requests { get { return s_server.Requests; } }

	// Server settings ("NAME=value", README) for the next Boot only.
	public static string[] Settings = new string[0];

	public static void Boot()
	{
		Reset();
		UnityEngine.Advertisements.Advertisement.TestResult = null;
		s_server?.Stop();
		foreach (string f in Directory.GetFiles(Application.persistentDataPath))
			File.Delete(f);
		if (s_iPort == 0)
		{
			TcpListener l = new TcpListener(IPAddress.Loopback, 0);
			l.Start();
			s_iPort = ((IPEndPoint)l.LocalEndpoint).Port;
			l.Stop();
		}
		foreach (string e in Settings)
			Environment.SetEnvironmentVariable(e.Split('=')[0], e.Split('=')[1]);
		s_server = new server::GameServer();
		foreach (string e in Settings)
			Environment.SetEnvironmentVariable(e.Split('=')[0], null);
		Settings = new string[0];
		s_server.Start(s_iPort);
		Environment.SetEnvironmentVariable("ILS_SERVER_URL", "http://127.0.0.1:" + s_iPort + "/ILS/");
		Scenes.Register();
		Application.LoadLevel(1);
		Idle();
	}

	// The program started again on the same phone and server: scene 1 with the saved files kept.
	public static void Restart()
	{
		Reset();
		Application.LoadLevel(1);
		Idle();
	}

	// A new process: the engine and the season results a Home screen still had to show are gone.
	static void Reset()
	{
		Engine.Reset();
		ILSPanelHome.cNewSeason = null;
		ILSPanelHome.cNewDSSeason = null;
		ILSPanelHome.cNewInfinitySeason = null;
	}

	// Typed commands, in order, each a touch on the screen; one whose object or input isn't there fails the test.
	public static void Run(params string[] commands)
	{
		foreach (string c in commands)
		{
			StringWriter w = new StringWriter();
			Program.Run(c, w);
			Assert.True(w.ToString() == "", c + ": " + w);
		}
	}

	public static string Show()
	{
		StringWriter w = new StringWriter();
		Program.Show(w);
		return w.ToString();
	}

	public static void Idle() { Program.Idle(); }

	public static T Panel<T>(eILSPanel e) where T : ILSPanel { return (T)ILSPanelManager.inst.GetPanel(e); }

	public static T Ctrl<T>(eCtrl e) where T : ILSCtrl { return (T)ILSCtrlManager.inst.GetCtrl(e); }

	// A screen opened as the menus open it.
	public static T Open<T>(eILSPanel e) where T : ILSPanel
	{
		ILSPanelManager.inst.SetCurPanel(e);
		Run("wait 0.5");
		return Panel<T>(e);
	}

	// The toast shown last.
	public static string Message() { return ILSCtrlManager.inst.m_lblMessage.text; }

	// As the shop screen opens its item popup and buys.
	public static void Buy(int iItem, string szPay, int count = 1)
	{
		Ctrl<ILSCtrlPopupShopDesc>(eCtrl.PopupShopDesc).SetPopup(iItem, szPay, count, true, false);
		Run("click ILSCtrlPopupShopDesc OnClickBuy");
	}

	// The player ID of the i-th card of the club's list, from the end when negative (cards bought come last).
	public static int CardID(int i)
	{
		CPlayerList l = ILSClubManager.inst.m_cMyPlayerList;
		return Convert.ToInt32(l.cPlayer[(i + l.nCount) % l.nCount].param[(int)eILSMSGPlayer.ID]);
	}

	// The first run: language, terms, a new account, a new club; ends on the Home screen.
	public static void NewClub(string name = "Tigers", string account = "alice", bool bBoot = true, int iDeckSet = 0)
	{
		if (bBoot)
			Boot();
		Run("click ILSCtrlPopupLanguage OnClickLanguage 0", "click ILSCtrlPopupLanguage OnClickOK",
			"click m_chkButton0 OnClick", "click m_chkButton1 OnClick", "click ILSCtrlPopupSignup OnClickAgree",
			"type ILSPanelLogin.m_inpAccount " + account, "type ILSPanelLogin.m_inpPassword secret1", "click ILSPanelLogin OnClickNewAccount",
			"type ILSPanelCreateClub.m_inputClubName " + name, "click ILSPanelCreateClub OnClickDeckSet " + iDeckSet, "click ILSPanelCreateClub OnClickCheckName", "click ILSPanelCreateClub OnClickCreate");
	}

	// "bob"'s club Lions (id 1) made on another phone, where bob then touches bobs, then this phone's first run: "alice"'s Tigers (id 2).
	public static void TwoClubs(params string[] bobs)
	{
		NewClub("Lions", "bob");
		Run(bobs);
		OtherPhone("Tigers", "alice");
	}

	// A first run on another phone (no saved files) against the same server: account's new club, named name, dealt deck set iDeckSet.
	public static void OtherPhone(string name, string account, int iDeckSet = 0)
	{
		foreach (string f in Directory.GetFiles(Application.persistentDataPath))
			File.Delete(f);
		Restart();
		NewClub(name, account, false, iDeckSet);
	}
}
