using System;
using System.Linq;

/// <summary>
/// One side of the live match: its club and the eleven players it fields, as the engine takes them.
/// </summary>
public class ILSLiveTeam
{
	public static ILSLiveTeam	m_HomeTeam		= new ILSLiveTeam();
	public static ILSLiveTeam	m_OpponentTeam	= new ILSLiveTeam();

	public eILSMatchType	eMatchType;
	public int				iClubID;
	public bool				isAMatchEvent;
	public int[]			m_iPlayerID	= new int[11];
	public int[]			m_iStats	= new int[44];		// position, attack, defense, goalkeeper of each player

	/// <summary>
	/// Fields the squad in squad order with the first in goal, each with the match's stat bonus. A slot the club
	/// can't fill (an A-match team comes without players) gets a 4-4-2 player rated by the club level.
	/// </summary>
	public void SetTeam(eILSMatchType eType, CClubInfo cClubInfo, CPlayerList cPlayerList, CMatchAddStatsList cAddStatsList)
	{
		eMatchType	= eType;
		iClubID		= Convert.ToInt32(cClubInfo.param[(int)eILSMSGClubInfo.ID]);
		int iBase	= 40 + Convert.ToInt32(cClubInfo.param[(int)eILSMSGClubInfo.Level]);
		string[][] szSquad = cPlayerList == null ? new string[0][] : cPlayerList.cPlayer.Take(cPlayerList.nCount).Select(p => p.param)
			.Where(p => Convert.ToInt32(p[(int)eILSClubPlayer.SquadIndex]) < 999).OrderBy(p => Convert.ToInt32(p[(int)eILSClubPlayer.SquadIndex])).ToArray();
		for (int i = 0; i < 11; i++)
		{
			string[] p = i < szSquad.Length ? szSquad[i] : null;
			string[] a = p == null || cAddStatsList == null ? null : cAddStatsList.cMatchAddStats.Take(cAddStatsList.nCount).Select(s => s.param)
				.FirstOrDefault(s => s[(int)eILSMSGMatchAddStats.ClubID] == cClubInfo.param[(int)eILSMSGClubInfo.ID] && s[(int)eILSMSGMatchAddStats.PlayerID] == p[(int)eILSClubPlayer.PlayerID]);
			m_iPlayerID[i]		= p == null ? 0 : Convert.ToInt32(p[(int)eILSClubPlayer.PlayerID]);
			m_iStats[i * 4]		= i == 0 ? 0 : p == null ? (i < 5 ? 1 : i < 9 ? 2 : 3) : Math.Max(1, Math.Min(3, Convert.ToInt32(p[(int)eILSMSGPlayer.Position])));
			m_iStats[i * 4 + 1]	= Stat(p, a, eILSMSGPlayer.Attack, eILSMSGMatchAddStats.Attack, iBase);
			m_iStats[i * 4 + 2]	= Stat(p, a, eILSMSGPlayer.Defense, eILSMSGMatchAddStats.Defense, iBase);
			m_iStats[i * 4 + 3]	= Stat(p, a, eILSMSGPlayer.Goalkeeper, eILSMSGMatchAddStats.Goalkeeper, iBase);
		}
	}

	static int Stat(string[] p, string[] a, eILSMSGPlayer eStat, eILSMSGMatchAddStats eAdd, int iBase)
	{
		return p == null ? iBase : Convert.ToInt32(p[(int)eStat]) + (a == null ? 0 : Convert.ToInt32(a[(int)eAdd]));
	}
}
