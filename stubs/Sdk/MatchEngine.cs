// Stand-in for the game's native match engine, a native library that can't be had. A plain simulation, not
// the original: two teams of eleven, handed in as [position, attack, defense, goalkeeper] a player (position
// 0 GK, 1 DF, 2 MF, 3 FW; slot 0 keeps goal), played frame by frame through kick-off, play, goals, half time
// and full time to a final score. Three real seconds of play make two match minutes.
using System;
using UnityEngine;

public static class MatchEngine
{
	// Play modes, animation states and moves, numbered as the game's enums number them.
	const int BeforeKickOff = 0, PlayIng = 1, Goal = 2, GameOver = 3, HalfTime = 4, Celemony = 5, GoalKick = 20, GK_Catch = 23;
	const int KICK = 5000, TACKLE = 9000, GK_CATCH = 12000, MOVE_DRIBBLE = 3000, GK_IDLE = 10000;
	// Team statistics, in the order of the game state's by-value arrays.
	const int SCORE = 0, SHOOT = 1, ON_TARGET = 2, PASS = 4, PASS_OK = 5, PASS_RATE = 6, POSSESSION = 7, TACKLE_ALL = 11, TACKLE_OK = 12, TACKLE_RATE = 13, INTERCEPT = 14;
	const float LENGTH = 52.5f, WIDTH = 34f, GOAL = 3.66f, HALF = 45 * 60f;
	static readonly float[] s_fDepth = { 50f, 32f, 16f, 5f };

	public class Player
	{
		public Vector3 kPos, kVal, kTarget, kHome;
		public Quaternion kRot = Quaternion.identity;
		public int iTeam, iPosition, iAttack, iDefense, iKeeper, iAnimMove, iAnimState;
		public float fAnimTime;
	}

	public static Player[] m_Players = new Player[0];
	public static Vector3 m_kBallPos, m_kBallVal;
	public static int m_iMode, m_iLastMode, m_iBallPlayer, m_iMin, m_iSec, m_bSecondHalf, m_bGameOver, m_iScorer, m_iAssist;
	public static int[][] m_iStat;
	static float m_fClock, m_fModeTime, m_fNextAction, m_fFlight;
	static float[] m_fHold;
	static int m_iKickOff, m_iKicker, m_iPasser, m_iShot;	// m_iShot: -1 no shot on, 0 wide, 1 saved, 2 goal
	static System.Random m_Rand = new System.Random();

	public static void Init(int[] pHome, int[] pAway)
	{
		m_Players = new Player[22];
		for (int i = 0; i < 22; i++)
		{
			int[] s = i < 11 ? pHome : pAway;
			int k = i % 11 * 4;
			m_Players[i] = new Player { iTeam = i / 11, iPosition = s[k], iAttack = s[k + 1], iDefense = s[k + 2], iKeeper = s[k + 3] };
		}
		m_iStat = new int[15][];
		for (int i = 0; i < 15; i++)
			m_iStat[i] = new int[2];
		m_fHold = new float[2];
		m_fClock = 0;
		m_iMin = m_iSec = m_bSecondHalf = m_bGameOver = m_iKicker = m_iMode = 0;
		m_iScorer = m_iAssist = m_iPasser = -1;
		KickOffPosition(0);
	}

	public static void Update(float fDelta)
	{
		for (; fDelta > 0 && m_bGameOver == 0; fDelta -= 0.05f)
			Step(Math.Min(fDelta, 0.05f));
	}

	static void Step(float dt)
	{
		m_fModeTime += dt;
		switch (m_iMode)
		{
		case BeforeKickOff: if (m_fModeTime > 2f) { Take(Nearest(m_iKickOff, m_kBallPos)); SetMode(PlayIng); } break;
		case Goal: if (m_fModeTime > 1f) SetMode(Celemony); break;
		case Celemony: if (m_fModeTime > 3f) KickOffPosition(m_iKickOff); break;
		case HalfTime: if (m_fModeTime > 3f) { m_bSecondHalf = 1; KickOffPosition(1); } break;
		case GoalKick: case GK_Catch: if (m_fModeTime > 1.5f) { Pass(m_iBallPlayer); SetMode(PlayIng); } break;
		case PlayIng: Play(dt); break;
		}
		if (m_bGameOver == 0)
			Move(dt);
	}

	static void SetMode(int iMode) { m_iLastMode = m_iMode; m_iMode = iMode; m_fModeTime = 0; }
	static bool Chance(float f) { return m_Rand.NextDouble() < f; }
	// The x sign of the team's own goal; the sides change at half time.
	static float Side(int iTeam) { return (iTeam == 0 ? 1f : -1f) * (m_bSecondHalf == 0 ? 1f : -1f); }
	static float ToGoal(Player p) { return Mathf.Abs(p.kPos.x + Side(p.iTeam) * LENGTH); }
	static int Keeper(int iTeam) { return Array.FindIndex(m_Players, p => p.iTeam == iTeam && p.iPosition == 0); }

	static int Nearest(int iTeam, Vector3 kPos)
	{
		int n = -1;
		for (int i = 0; i < m_Players.Length; i++)
			if (m_Players[i].iTeam == iTeam && m_Players[i].iPosition != 0 && (n < 0 || Vector3.Distance(m_Players[i].kPos, kPos) < Vector3.Distance(m_Players[n].kPos, kPos)))
				n = i;
		return n;
	}

	// Both teams line up in their halves, spread across the width by position; the ball waits on the spot.
	static void KickOffPosition(int iTeam)
	{
		foreach (Player p in m_Players)
		{
			int n = 0, k = 0;
			foreach (Player q in m_Players)
				if (q.iTeam == p.iTeam && q.iPosition == p.iPosition) { if (q == p) k = n; n++; }
			p.kHome = p.kPos = p.kTarget = new Vector3(Side(p.iTeam) * s_fDepth[p.iPosition], 0, ((k + 1f) / (n + 1f) * 1.6f - 0.8f) * WIDTH);
			p.kVal = Vector3.zero;
		}
		m_iKickOff = iTeam;
		m_kBallPos = m_kBallVal = Vector3.zero;
		m_iBallPlayer = m_iShot = -1;
		SetMode(BeforeKickOff);
	}

	static void Take(int i)
	{
		if (m_iPasser >= 0 && m_Players[m_iPasser].iTeam != m_Players[i].iTeam)
			m_iPasser = -1;
		m_iBallPlayer = i;
		m_iShot = -1;
		m_fNextAction = 0.3f + (float)m_Rand.NextDouble() * 0.5f;
	}

	static void Kick(int i, Vector3 kTarget, float fSpeed, float fUp)
	{
		Vector3 d = kTarget - m_kBallPos;
		d.y = 0;
		m_kBallVal = d.normalized * fSpeed + Vector3.up * fUp;
		m_iKicker = i;
		m_iBallPlayer = -1;
		m_fFlight = 0;
		m_Players[i].iAnimState = KICK;
		m_Players[i].fAnimTime = 0.5f;
	}

	// To the teammate best placed forward, with some chance in the choice.
	static void Pass(int i)
	{
		Player p = m_Players[i];
		int n = -1;
		float fBest = float.MinValue;
		for (int j = 0; j < m_Players.Length; j++)
		{
			Player q = m_Players[j];
			float f = -Side(p.iTeam) * (q.kPos.x - p.kPos.x) * 0.8f - Vector3.Distance(q.kPos, p.kPos) * 0.3f + (float)m_Rand.NextDouble() * 10f;
			if (q.iTeam == p.iTeam && j != i && q.iPosition != 0 && f > fBest) { fBest = f; n = j; }
		}
		m_iStat[PASS][p.iTeam]++;
		m_iPasser = i;
		float fDist = Vector3.Distance(m_Players[n].kPos, p.kPos);
		Kick(i, m_Players[n].kPos + m_Players[n].kVal * 0.5f, Mathf.Clamp(fDist * 1.2f + 4f, 8f, 24f), fDist > 25f ? 6f : 0f);
	}

	// The outcome is settled at the kick by the shooter's attack, the keeper and the distance; the ball then flies to it.
	static void Shoot(int i)
	{
		Player p = m_Players[i], k = m_Players[Keeper(1 - p.iTeam)];
		m_iStat[SHOOT][p.iTeam]++;
		m_iShot = !Chance(p.iAttack / (p.iAttack + 40f)) ? 0 : Chance(p.iAttack / (p.iAttack + k.iKeeper * 2f + ToGoal(p))) ? 2 : 1;
		if (m_iShot > 0)
			m_iStat[ON_TARGET][p.iTeam]++;
		float fSign = k.kPos.z > 0 ? -1f : 1f;
		float z = m_iShot == 1 ? k.kPos.z : m_iShot == 2 ? fSign * (GOAL - 0.5f) : fSign * (GOAL + 2f);
		Kick(i, new Vector3(-Side(p.iTeam) * (LENGTH + 2f), 0, z), 25f, 0f);
	}

	static void Play(float dt)
	{
		m_fClock = Math.Min(m_fClock + dt * 40f, HALF * (1 + m_bSecondHalf));
		m_iMin = (int)m_fClock / 60;
		m_iSec = (int)m_fClock % 60;
		m_fFlight += dt;
		if (m_fClock >= HALF * (1 + m_bSecondHalf))
		{
			SetMode(m_bSecondHalf == 0 ? HalfTime : GameOver);
			m_bGameOver = m_bSecondHalf;
			m_iBallPlayer = m_iShot = -1;
			return;
		}
		if (m_iBallPlayer >= 0)
		{
			Player p = m_Players[m_iBallPlayer];
			m_fHold[p.iTeam] += dt;
			for (int i = 0; i < m_Players.Length; i++)
			{
				Player q = m_Players[i];
				if (q.iTeam == p.iTeam || Vector3.Distance(q.kPos, p.kPos) > 1.5f || !Chance(dt * 0.8f))
					continue;
				m_iStat[TACKLE_ALL][q.iTeam]++;
				q.iAnimState = TACKLE;
				q.fAnimTime = 0.5f;
				if (Chance(q.iDefense / (float)(q.iDefense + p.iAttack)))
				{
					m_iStat[TACKLE_OK][q.iTeam]++;
					Take(i);
					break;
				}
			}
			if (m_iBallPlayer >= 0 && (m_fNextAction -= dt) <= 0)
			{
				m_fNextAction = 0.5f + (float)m_Rand.NextDouble();
				if (ToGoal(m_Players[m_iBallPlayer]) < 32f && Chance(0.7f))
					Shoot(m_iBallPlayer);
				else if (Chance(0.5f))
					Pass(m_iBallPlayer);
			}
		}
		else if (Mathf.Abs(m_kBallPos.x) > LENGTH)
		{
			int iDef = Side(0) * m_kBallPos.x > 0 ? 0 : 1;
			if (m_iShot == 2)
			{
				m_iStat[SCORE][1 - iDef]++;
				m_iScorer = m_iKicker;
				m_iAssist = m_iPasser != m_iKicker ? m_iPasser : -1;
				m_kBallVal = Vector3.zero;
				m_iKickOff = iDef;
				SetMode(Goal);
			}
			else
			{
				int k = Keeper(iDef);
				m_Players[k].kPos = new Vector3(Side(iDef) * (LENGTH - 5.5f), 0, 0);
				Take(k);
				SetMode(GoalKick);
			}
		}
		else if (m_kBallPos.y < 1.5f)
			for (int i = 0; i < m_Players.Length; i++)
			{
				Player q = m_Players[i];
				bool bSave = m_iShot == 1 && q.iPosition == 0 && q.iTeam != m_Players[m_iKicker].iTeam;
				if ((i == m_iKicker && m_fFlight < 0.4f) || (m_iShot >= 0 && !bSave) || Vector3.Distance(q.kPos, new Vector3(m_kBallPos.x, 0, m_kBallPos.z)) > 1.2f)
					continue;
				if (bSave)
				{
					q.iAnimState = GK_CATCH;
					q.fAnimTime = 1f;
					SetMode(GK_Catch);
				}
				else
					m_iStat[q.iTeam == m_Players[m_iKicker].iTeam ? PASS_OK : INTERCEPT][q.iTeam]++;
				Take(i);
				break;
			}
		for (int t = 0; t < 2; t++)
		{
			m_iStat[PASS_RATE][t] = m_iStat[PASS_OK][t] * 100 / Math.Max(1, m_iStat[PASS][t]);
			m_iStat[TACKLE_RATE][t] = m_iStat[TACKLE_OK][t] * 100 / Math.Max(1, m_iStat[TACKLE_ALL][t]);
			m_iStat[POSSESSION][t] = (int)(100f * m_fHold[t] / Math.Max(0.01f, m_fHold[0] + m_fHold[1]) + 0.5f);
		}
	}

	// In play the holder dribbles at goal, each side's nearest outfield player goes for the ball, keepers guard
	// the goal and the rest keep their shape, shifted with the ball; otherwise all walk to their places.
	static void Move(float dt)
	{
		bool bPlay = m_iMode == PlayIng;
		int iAtt = m_Players[m_iBallPlayer >= 0 ? m_iBallPlayer : m_iKicker].iTeam;
		int[] iChaser = { Nearest(0, m_kBallPos), Nearest(1, m_kBallPos) };
		for (int i = 0; i < m_Players.Length; i++)
		{
			Player p = m_Players[i];
			float s = Side(p.iTeam), fSpeed = 4f;
			Vector3 t = p.kHome;
			if (bPlay && i == m_iBallPlayer) { t = p.kPos + new Vector3(-s * 5f, 0, -p.kPos.z * 0.2f); fSpeed = 5f + p.iAttack / 40f; }
			else if (bPlay && i == iChaser[p.iTeam] && (m_iBallPlayer < 0 || iAtt != p.iTeam)) { t = m_kBallPos; fSpeed = 6f + p.iDefense / 40f; }
			else if (bPlay && p.iPosition == 0) t = new Vector3(s * (LENGTH - 1f), 0, Mathf.Clamp(m_kBallPos.z * 0.3f, -GOAL, GOAL));
			else if (bPlay) t = new Vector3(p.kHome.x * 0.6f + m_kBallPos.x * 0.4f - (iAtt == p.iTeam ? s * 8f : 0f), 0, p.kHome.z * 0.8f + m_kBallPos.z * 0.2f);
			t = p.kTarget = new Vector3(Mathf.Clamp(t.x, 2f - LENGTH, LENGTH - 2f), 0, Mathf.Clamp(t.z, -WIDTH, WIDTH));
			Vector3 d = t - p.kPos;
			p.kVal = d.magnitude > 0.3f ? d.normalized * Mathf.Min(fSpeed, d.magnitude * 2f) : Vector3.zero;
			p.kPos += p.kVal * dt;
			if (p.kVal.magnitude > 0.1f)
				p.kRot = Quaternion.LookRotation(p.kVal);
			p.iAnimMove = i == m_iBallPlayer ? MOVE_DRIBBLE : p.iPosition == 0 ? GK_IDLE : 0;
			if ((p.fAnimTime -= dt) <= 0)
				p.iAnimState = 0;
		}
		if (m_iBallPlayer >= 0)
		{
			Player p = m_Players[m_iBallPlayer];
			m_kBallPos = p.kPos + p.kRot * Vector3.forward * 0.6f;
			m_kBallVal = p.kVal;
		}
		else if (bPlay)
		{
			m_kBallPos += m_kBallVal * dt;
			m_kBallVal = new Vector3(m_kBallVal.x * (1f - 0.4f * dt), m_kBallVal.y - 9.8f * dt, m_kBallVal.z * (1f - 0.4f * dt));
			if (m_kBallPos.y < 0) { m_kBallPos.y = 0; m_kBallVal.y *= -0.4f; }
			if (Mathf.Abs(m_kBallPos.z) > WIDTH) { m_kBallPos.z = Mathf.Clamp(m_kBallPos.z, -WIDTH, WIDTH); m_kBallVal.z *= -0.5f; }
		}
	}
}
