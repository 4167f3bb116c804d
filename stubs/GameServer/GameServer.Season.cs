// The game's server stand-in (not the real server: no database, no balancing): its settings, server notices, coupons,
// the season schedule (season results, history, alarms).
public partial class GameServer
{
	// Settings (README): the level new clubs start at, the season's length, maintenance, the client version expected, blocked accounts.
	static int Env(string k, int d) { return int.TryParse(Environment.GetEnvironmentVariable(k), out int v) ? v : d; }
	int m_iClubLevel = Env("ILS_CLUB_LEVEL", 1), m_iSeasonLength = Env("ILS_SEASON_SECONDS", 604800), m_iMaintenance = Env("ILS_MAINTENANCE", 0), m_iVersion = Env("ILS_VERSION", 0);
	string[] m_szBlocked = (Environment.GetEnvironmentVariable("ILS_BLOCKED") ?? "").Split(',', StringSplitOptions.RemoveEmptyEntries);

	// The login keys given at login, with the club each was given to.
	Dictionary<string, int> m_mapKey = new Dictionary<string, int>();

	// A notice sent instead of the reply, or 0.
	int Notice(Q q)
	{
		if (m_iMaintenance == 1) return (int)eILSMessage.ServerCheck;
		if (q.I("Version") < m_iVersion) return (int)eILSMessage.VersionUpdate;
		if (m_szBlocked.Contains(q.S("Account")) || q.C != null && m_mapAcc.Any(e => e.Value.Club == q.C.Id && m_szBlocked.Contains(e.Key))) return (int)eILSMessage.AccountBlock;
		string key = q.F["LoginKey"];
		if (q.C == null || key == null || key == q.C.Key) return 0;
		return !m_mapKey.TryGetValue(key, out int id) ? (int)eILSMessage.AbnormalConnect : id == q.C.Id ? (int)eILSMessage.DuplicateLogin : (int)eILSMessage.AbnormalMessage;
	}

	// Coupons: code, type, reward item, count. A club uses a code once and one coupon of a type.
	static readonly string[][] COUPON = { new[] { "WELCOME", "1", "10004", "1" }, new[] { "SPGIFT", "2", "8", "1000" }, new[] { "SPGIFT2", "2", "8", "2000" } };

	// A season runs m_iSeasonLength seconds from the end of the last; Round is its number.
	int m_iSeason = 1, m_iSeasonStart = Now;
	Dictionary<int, Rows> m_mapHistory = new Dictionary<int, Rows>(), m_mapDSHistory = new Dictionary<int, Rows>();
	Dictionary<int, string[]> m_mapLast = new Dictionary<int, string[]>(), m_mapNewWR = new Dictionary<int, string[]>(), m_mapNewDS = new Dictionary<int, string[]>(), m_mapNewCH = new Dictionary<int, string[]>();

	void Season()
	{
		if (Now < m_iSeasonStart + m_iSeasonLength) return;
		Func<Club, int> at = o => o.n.Where(e => e.Key.StartsWith("AT")).Sum(e => e.Value);
		foreach (Club c in Clubs)
		{
			int wr = c["LJoin"] == 1 ? Rank(c) : 0, ds = DSClubs(c[CI.DreamLeagueLeagueID], 0).FindIndex(r => r[2] == c.c[0]) + 1, area = c["Area"];
			int[] ch = { 1 + Clubs.Count(o => o["Area"] == area && o["W6"] > c["W6"]), 1 + Clubs.Count(o => o["W6"] > c["W6"]), 1 + Clubs.Count(o => o["Area"] == area && o["CMax"] > c["CMax"]), 1 + Clubs.Count(o => o["CMax"] > c["CMax"]) };
			m_mapLast[c.Id] = R<eILSMSGLastSeasonRankInfo>("ClubID", c.Id, "ATeamRank", 1 + Clubs.Count(o => at(o) > at(c)), "WorldRankingRank", wr, "DreamLeagueRank", ds, "ChallengeRank", area > 0 ? ch[2] : 0,
				"ChallengeTotalRank", area > 0 ? ch[3] : 0);
			m_mapNewDS[c.Id] = R<eILSMSGDreamLeagueNewSeason>("SeasonYear", Year, "SeasonRound", Round, "SeasonLeagueID", c[CI.DreamLeagueLeagueID], "SeasonGroupID", 1, "SeasonRank", ds);
			History(m_mapDSHistory, c).Insert(0, R<eILSMSGDreamLeagueSeasonHistory>("Year", Year, "Round", Round, "LeagueID", c[CI.DreamLeagueLeagueID], "GroupID", 1, "Win", c["W4"], "Draw", c["D4"], "Lose", c["L4"], "Rank", ds));
			if (wr > 0)
			{
				m_mapNewWR[c.Id] = R<eILSMSGWorldRankingNewSeason>("SeasonYear", Year, "SeasonRound", Round, "SeasonPoint", c[CI.WorldRankingPoint], "SeasonRank", wr);
				History(m_mapHistory, c).Insert(0, R<eILSMSGWorldRankingSeasonHistory>("Year", Year, "Round", Round, "Point", c[CI.WorldRankingPoint], "Win", c["W1"], "Draw", c["D1"], "Lose", c["L1"], "Rank", wr));
			}
			if (area > 0)
				m_mapNewCH[c.Id] = R<eILSMSGChallengeNewSeason>("SeasonYear", Year, "SeasonRound", Round, "SeasonAreaID", area, "SeasonWin", c["W6"], "SeasonWinRank", ch[0], "SeasonWinTotalRank", ch[1],
					"SeasonMaxCount", c["CMax"], "SeasonMaxCountRank", ch[2], "SeasonMaxCountTotalRank", ch[3]);
			c["S:WR"] = Flag(wr);
			c["S:DS"] = 1;
			c["S:CH"] = Flag(area);
			c["S:RV"] = 1 - c["S:RVDone"];
		}
		// A new season: the season's standings and records start again.
		foreach (Club c in Clubs)
		{
			foreach (string k in new[] { "W", "D", "L", "GF", "GA" }) foreach (int t in new[] { 1, 4, 6 }) c[k + t] = 0;
			c[CI.WorldRankingPoint] = c["CCount"] = c["CMax"] = 0;
			foreach (string[] p in c.p) foreach (PL f in new[] { PL.DreamLeagueSeasonMatch, PL.WorldRankingSeasonMatch }) for (int i = 0; i < 3; i++) p[(int)f + i] = "0";
		}
		m_iSeason++;
		m_iSeasonStart = Now;
	}

	Rows History(Dictionary<int, Rows> m, Club c) { return m.TryGetValue(c.Id, out Rows l) ? l : m[c.Id] = new Rows(); }

	void RegisterSeason()
	{
		On("ReceiveCoupon", q =>
		{
			string[] k = COUPON.FirstOrDefault(e => e[0] == q.S("CouponNumber").ToUpper());
			if (k == null) return 1;
			if (q.C["CP:" + k[0]] == 1) return 2;
			if (q.C["CPT:" + k[1]] == 1) return 3;
			q.C["CP:" + k[0]] = q.C["CPT:" + k[1]] = 1;
			Mail(q.C, "Coupon", "110", int.Parse(k[2]), int.Parse(k[3]));
			return 0;
		});
		On("NewSeasonAlarm NewDSSeasonAlarm NewInfinitySeasonAlarm", q =>
		{
			int i = q.Name == "NewSeasonAlarm" ? 0 : q.Name == "NewDSSeasonAlarm" ? 1 : 2;
			if (!new[] { m_mapNewWR, m_mapNewDS, m_mapNewCH }[i].TryGetValue(q.C.Id, out string[] r)) return i < 2 ? 2 : -1000000;
			q.C[new[] { "S:WR", "S:DS", "S:CH" }[i]] = 0;
			return q.Put(new[] { "WorldRankingNewSeason", "DreamLeagueNewSeason", "ChallengeNewSeason" }[i], r);
		});
		On("ReviewAlarm", q =>
		{
			if (q.C["S:RV"] == 0) return 1;
			q.C["S:RV"] = 0;
			q.C["S:RVDone"] = 1;
			return 0;
		});
		On("LeagueSeasonHistory", q => q.Put("LeagueSeasonHistoryList", History(m_mapHistory, q.C)));
		On("DSLeagueSeasonHistory", q => q.Put("DSLeagueSeasonHistoryList", History(m_mapDSHistory, q.C)));
		On("LastSeasonRankInfo", q => q.Put("LastSeasonRankInfo", m_mapLast.GetValueOrDefault(q.I("TargetClubID")) ?? R<eILSMSGLastSeasonRankInfo>("ClubID", q.I("TargetClubID"))));
	}
}
