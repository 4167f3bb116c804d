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

	public static void Boot()
	{
		Engine.Reset();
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
		s_server = new server::GameServer();
		s_server.Start(s_iPort);
		Environment.SetEnvironmentVariable("ILS_SERVER_URL", "http://127.0.0.1:" + s_iPort + "/ILS/");
		Scenes.Register();
		Application.LoadLevel(1);
		Idle();
	}

	// The program started again on the same phone and server: scene 1 with the saved files kept.
	public static void Restart()
	{
		Engine.Reset();
		Application.LoadLevel(1);
		Idle();
	}

	public static void Run(string command) { Program.Run(command, TextWriter.Null); }

	public static string Show()
	{
		StringWriter w = new StringWriter();
		Program.Show(w);
		return w.ToString();
	}

	public static void Idle() { Program.Idle(); }

	public static T Panel<T>(eILSPanel e) where T : ILSPanel { return (T)ILSPanelManager.inst.GetPanel(e); }

	public static T Ctrl<T>(eCtrl e) where T : ILSCtrl { return (T)ILSCtrlManager.inst.GetCtrl(e); }

	// The first run: language, terms, a new account, a new club; ends on the Home screen.
	public static void NewClub(string name = "Tigers", string account = "alice", bool bBoot = true)
	{
		if (bBoot)
			Boot();
		foreach (string c in new[] { "click ILSCtrlPopupLanguage OnClickLanguage 0", "click ILSCtrlPopupLanguage OnClickOK",
			"click m_chkButton0 OnClick", "click m_chkButton1 OnClick", "click ILSCtrlPopupSignup OnClickAgree",
			"type ILSPanelLogin.m_inpAccount " + account, "type ILSPanelLogin.m_inpPassword secret1", "click ILSPanelLogin OnClickNewAccount",
			"type ILSPanelCreateClub.m_inputClubName " + name, "click ILSPanelCreateClub OnClickCheckName", "click ILSPanelCreateClub OnClickCreate" })
			Run(c);
	}

	// "bob"'s club Lions (id 1) made on another phone, then this phone's first run: "alice"'s Tigers (id 2).
	public static void TwoClubs()
	{
		NewClub("Lions", "bob");
		foreach (string f in Directory.GetFiles(Application.persistentDataPath))
			File.Delete(f);
		Restart();
		NewClub("Tigers", "alice", false);
	}
}
