using System.Reflection;

/// <summary>
/// The game's interface to its native match engine: the two teams go in, and each frame the game state, the
/// players and the ball come back in the marshalled structs.
/// </summary>
public class ILSLiveMarshalling
{
	public static void Interface_Init(int[] pHome, int[] pAway)
	{
		MatchEngine.Init(pHome, pAway);
	}

	public static void Interface_Update(float fDeltaTime)
	{
		MatchEngine.Update(fDeltaTime);
	}

	public static void Interface_GetGameState(ref sGameState pState)
	{
		pState.bSecondHalf			= MatchEngine.m_bSecondHalf;
		pState.bGameOver			= MatchEngine.m_bGameOver;
		pState.iBallPlayer			= MatchEngine.m_iBallPlayer;
		pState.iSec					= MatchEngine.m_iSec;
		pState.iMin					= MatchEngine.m_iMin;
		pState.ePlayMode			= (ePlayState)MatchEngine.m_iMode;
		pState.eLastPlayMode		= (ePlayState)MatchEngine.m_iLastMode;
		pState.mainPlayerIndex		= MatchEngine.m_iScorer;
		pState.assistPlayerIndex	= MatchEngine.m_iAssist;
		// The by-value arrays (both teams' score and statistics) follow in the struct's order.
		object o = pState;
		int n = 0;
		foreach (FieldInfo f in typeof(sGameState).GetFields())
			if (f.FieldType == typeof(int[]))
				f.SetValue(o, MatchEngine.m_iStat[n++].Clone());
		pState = (sGameState)o;
	}

	public static void Interface_GetPlayerData(int iIndex, ref sPlayerData pData)
	{
		MatchEngine.Player p = MatchEngine.m_Players[iIndex];
		pData.kPos			= p.kPos;
		pData.kVal			= p.kVal;
		pData.kQuternion	= p.kRot;
		pData.kTargetPos	= p.kTarget;
		pData.iTeam			= p.iTeam;
		pData.eAnimMove		= (eAnimMoveType)p.iAnimMove;
		pData.eAnimState	= (eAnimStateType)p.iAnimState;
	}

	public static void Interface_GetBallData(ref sBallData pData)
	{
		pData.kPos = MatchEngine.m_kBallPos;
		pData.kVal = MatchEngine.m_kBallVal;
	}
}
