using UnityEngine;
using System.Collections;
using System.Linq;

/// <summary>
/// Runs the live match. BeginLiveMode opens the Live screen and asks the server to start; the reply's MatchStart
/// hands both teams to the engine, Update plays it frame by frame, and at full time the result requests go out
/// with the played score while the result popup waits for their replies.
/// </summary>
public class ILSLiveManager : ILSSingleton<ILSLiveManager>
{
	public static CMatchResultList	cMatchResultList;
	public static bool				m_bEnableMatch = false;
	protected static float			m_fSpeed = 1f;

	public ILSLiveRoot	m_LiveRoot;
	public ILSLiveInfo	m_cLiveInfo = new ILSLiveInfo();
	public bool			m_bAutoEnable;						// auto play: the reward is picked without waiting
	protected sPlayerData	m_pData;
	protected int[]		m_iGoal = new int[11];				// the home players' goals and assists
	protected int[]		m_iAssist = new int[11];

	public static void SetDebugSpeed(float fSpeed)
	{
		m_fSpeed = fSpeed;
	}

	public bool IsAutoEnable()
	{
		return m_bAutoEnable;
	}

	public IEnumerator BeginLiveMode(eILSMatchType iLSMatchType, CMatchAddStatsList cAddStatsList, CClubInfo cClubInfo, CPlayerList cPlayerList)
	{
		ILSClubManager cClubManager = ILSSingleton<ILSClubManager>.inst;
		ILSLiveTeam.m_HomeTeam.SetTeam(iLSMatchType, cClubManager.m_cMyClubInfo, cClubManager.m_cMyPlayerList, cAddStatsList);
		ILSLiveTeam.m_OpponentTeam.SetTeam(iLSMatchType, cClubInfo, cPlayerList, cAddStatsList);
		cMatchResultList = null;

		ILSSingleton<ILSPanelManager>.inst.SetCurPanel(eILSPanel.Live);
		ILSSingleton<ILSWebServer>.inst.RequestWebServerMatchStart(iLSMatchType, ILSLiveTeam.m_OpponentTeam.iClubID);
		yield break;
	}

	public void MatchStart()
	{
		if (m_cLiveInfo.allPlayerModel.Length == 0)
		{
			m_cLiveInfo.allPlayerIndex = new int[22];
			m_cLiveInfo.allPlayerModel = new ILSLivePlayer[22];
			for (int i = 0; i < 22; i++)
			{
				GameObject go = new GameObject(string.Format("Player{0}", i));
				go.transform.parent = m_LiveRoot.transform;
				ILSLivePlayer kPlayer = m_cLiveInfo.allPlayerModel[i] = go.AddComponent<ILSLivePlayer>();
				kPlayer.m_trmBallPos = m_LiveRoot.m_Ball.transform;
				kPlayer.m_iIndex = m_cLiveInfo.allPlayerIndex[i] = i;
			}
			m_LiveRoot.m_Camera.m_trmBallPos = m_LiveRoot.m_Ball.transform;
		}
		for (int i = 0; i < 22; i++)
			m_cLiveInfo.allPlayerModel[i].m_ePosition = (eILSPosition)(i < 11 ? ILSLiveTeam.m_HomeTeam : ILSLiveTeam.m_OpponentTeam).m_iStats[i % 11 * 4];
		System.Array.Clear(m_iGoal, 0, 11);
		System.Array.Clear(m_iAssist, 0, 11);

		ILSLiveMarshalling.Interface_Init(ILSLiveTeam.m_HomeTeam.m_iStats, ILSLiveTeam.m_OpponentTeam.m_iStats);
		m_bEnableMatch = true;
	}

	void Update()
	{
		if (!m_bEnableMatch)
			return;

		ILSLiveMarshalling.Interface_Update(Time.deltaTime * m_fSpeed);
		ILSLiveState.UpdateState();
		for (int i = 0; i < m_cLiveInfo.allPlayerIndex.Length; i++)
		{
			ILSLiveMarshalling.Interface_GetPlayerData(i, ref m_pData);
			m_cLiveInfo.allPlayerModel[m_cLiveInfo.allPlayerIndex[i]].UpdatePlayer(m_pData);
		}
		m_LiveRoot.m_Ball.UpdateBall();
		m_LiveRoot.m_Camera.UpdateCamera();

		// A new home goal: its scorer and assist are home players (engine indices 0 to 10).
		if (ILSLiveState.m_State.iScore[0] > m_iGoal.Sum())
		{
			m_iGoal[ILSLiveState.m_State.mainPlayerIndex]++;
			if (ILSLiveState.m_State.assistPlayerIndex >= 0)
				m_iAssist[ILSLiveState.m_State.assistPlayerIndex]++;
		}

		if (ILSLiveState.m_bEndMatch)
			EndMatch();
	}

	/// <summary>
	/// Sends the result with the played score (and the home players' goals and assists), its club and player
	/// experience and its reward list; their replies fill the result popup, which leads on to the reward screen.
	/// </summary>
	protected void EndMatch()
	{
		m_bEnableMatch = false;

		ILSLiveTeam cTeam = ILSLiveTeam.m_OpponentTeam;
		int iHome = ILSLiveState.m_State.iScore[0], iAway = ILSLiveState.m_State.iScore[1], iTime = ILSLiveState.m_State.iMin;
		int[] iSlot = Enumerable.Range(0, 11).Where(i => ILSLiveTeam.m_HomeTeam.m_iPlayerID[i] != 0).ToArray();
		ILSWebServer cWebServer = ILSSingleton<ILSWebServer>.inst;
		// Kept until the result is delivered, so that Home sends it again after a lost reply.
		ILSSingleton<ILSDataManager>.inst.WriteCurrentMatchFile(cTeam.eMatchType, cTeam.iClubID, iHome, iAway);
		cWebServer.RequestWebServerMatchResult(cTeam.eMatchType, cTeam.iClubID, iHome, iAway, iSlot.Length,
			iSlot.Select(i => ILSLiveTeam.m_HomeTeam.m_iPlayerID[i]).ToArray(), iSlot.Select(i => m_iGoal[i]).ToArray(), iSlot.Select(i => m_iAssist[i]).ToArray());
		cWebServer.RequestWebServerMatchResultClubExp(cTeam.eMatchType, cTeam.iClubID, iHome, iAway, iTime);
		cWebServer.RequestWebServerMatchResultPlayerExp(cTeam.eMatchType, cTeam.iClubID, iHome, iAway, iTime);
		cWebServer.RequestWebServerMatchResultRewardList(cTeam.eMatchType, cTeam.iClubID, iHome, iAway, iTime);
		if (cTeam.eMatchType == eILSMatchType.Arcade)
			((ILSPanelMatchArcade)ILSSingleton<ILSPanelManager>.inst.GetPanel(eILSPanel.MatchArcade)).ClearMissions(ILSLiveState.m_State);
		ILSSingleton<ILSCtrlManager>.inst.GetCtrl(eCtrl.PopupLiveResult).gameObject.SetActive(true);
	}

	/// <summary>
	/// The match is given up (the Back key on the Live screen): play stops and the server is told.
	/// </summary>
	public void MatchGiveup()
	{
		m_bEnableMatch = false;
		ILSSingleton<ILSWebServer>.inst.RequestWebServerMatchGiveup(ILSLiveTeam.m_OpponentTeam.eMatchType, ILSLiveTeam.m_OpponentTeam.iClubID);
	}
}
