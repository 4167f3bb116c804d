/// <summary>
/// The match state of the current frame as the engine reports it, read by the live classes.
/// </summary>
public class ILSLiveState
{
	public static sGameState	m_State;
	public static ePlayState	m_eCurPlayMode;
	public static bool			m_bHalfTime;
	public static bool			m_bEndMatch;

	public static void UpdateState()
	{
		ILSLiveMarshalling.Interface_GetGameState(ref m_State);
		m_eCurPlayMode	= m_State.ePlayMode;
		m_bHalfTime		= m_eCurPlayMode == ePlayState.HalfTime || m_eCurPlayMode == ePlayState.HalfTimeScene;
		m_bEndMatch		= m_State.bGameOver != 0;
	}

	/// <summary>
	/// With bKinds a set piece matches any of its three modes (Short, Middle, Long).
	/// </summary>
	public static bool IsValidCurPlayMode(ePlayState playState, bool bKinds)
	{
		if (bKinds && playState >= ePlayState.FreeKick_Short && playState <= ePlayState.LongPenaltyKick && m_eCurPlayMode >= ePlayState.FreeKick_Short)
			return (m_eCurPlayMode - ePlayState.FreeKick_Short) / 3 == (playState - ePlayState.FreeKick_Short) / 3;
		return m_eCurPlayMode == playState;
	}
}
