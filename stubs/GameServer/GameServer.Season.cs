// The game's server stand-in (not the real server: no database, no balancing): its settings, server notices, coupons,
// the season schedule (season results, history, alarms) and the tournaments played at a season's end.
using TR = eILSMSGTournamentMatchResult;

public partial class GameServer
{
	// Settings (README): the level new clubs start at, the season's length, maintenance, the client version expected, blocked accounts.
	static int Env(string k, int d) { return int.TryParse(Environment.GetEnvironmentVariable(k), out int v) ? v : d; }
	int m_iClubLevel = Env("ILS_CLUB_LEVEL", 1), m_iSeasonLength = Env("ILS_SEASON_SECONDS", 604800), m_iMaintenance = Env("ILS_MAINTENANCE", 0), m_iVersion = Env("ILS_VERSION", 0);
	string[] m_szBlocked = (Environment.GetEnvironmentVariable("ILS_BLOCKED") ?? "").Split(',', StringSplitOptions.RemoveEmptyEntries);

	// The login keys given at login, with the club each was given to.
	Dictionary<string, int> m_mapKey = new Dictionary<string, int>();

	// A notice sent instead of the reply, or 0.
	int Notice(Request q)
	{
		if (m_iMaintenance == 1) return (int)eILSMessage.ServerCheck;
		if (q.Number("Version") < m_iVersion) return (int)eILSMessage.VersionUpdate;
		if (m_szBlocked.Contains(q.Text("Account")) || q.Club != null && m_mapAcc.Any(e => e.Value.Club == q.Club.Id && m_szBlocked.Contains(e.Key))) return (int)eILSMessage.AccountBlock;
		string key = q.Form["LoginKey"];
		if (q.Club == null || key == null || key == q.Club.Key) return 0;
		return !m_mapKey.TryGetValue(key, out int id) ? (int)eILSMessage.AbnormalConnect : id == q.Club.Id ? (int)eILSMessage.DuplicateLogin : (int)eILSMessage.AbnormalMessage;
	}

	// Coupons: code, type, reward item, count. A club uses a code once and one coupon of a type.
	static readonly string[][] COUPON = { new[] { "WELCOME", "1", "10004", "1" }, new[] { "SPGIFT", "2", "40003", "1000" }, new[] { "SPGIFT2", "2", "40003", "2000" } };

	// A season runs m_iSeasonLength seconds from the end of the last; Round is its number.
	int m_iSeason = 1, m_iSeasonStart = Now;
	Dictionary<int, Rows> m_mapHistory = new Dictionary<int, Rows>(), m_mapDSHistory = new Dictionary<int, Rows>();
	Dictionary<int, string[]> m_mapLast = new Dictionary<int, string[]>(), m_mapNewWR = new Dictionary<int, string[]>(), m_mapNewDS = new Dictionary<int, string[]>(), m_mapNewCH = new Dictionary<int, string[]>();
	List<Row> m_listTour = Table("Tournament");

	// A tournament: 1 registration open, 3 played (ends: season ends since); its bracket rows (16 slots: the round of 16, quarter, semi-finals, final, winner), ranks and last opponents.
	class Tour { public int state = 1, winner, ends; public Rows rows = new Rows(); public Dictionary<int, int> rank = new Dictionary<int, int>(), opp = new Dictionary<int, int>(); }
	Tour[] m_tour = { new Tour(), new Tour() };
	static readonly int[] SEAT = { 0, 8, 4, 12, 2, 10, 6, 14, 1, 9, 5, 13, 3, 11, 7, 15 };

	void Season()
	{
		if (Now < m_iSeasonStart + m_iSeasonLength) return;
		for (int t = 0; t < 2; t++) Play(t);
		foreach (Club c in Clubs)
		{
			int wr = c["LJoin"] == 1 ? Rank(c) : 0, ds = DSRank(c), area = c["Area"];
			int[] ch = { 1 + Clubs.Count(o => o["Area"] == area && o["W6"] > c["W6"]), 1 + Clubs.Count(o => o["W6"] > c["W6"]), 1 + Clubs.Count(o => o["Area"] == area && o["CMax"] > c["CMax"]), 1 + Clubs.Count(o => o["CMax"] > c["CMax"]) };
			m_mapLast[c.Id] = Record<eILSMSGLastSeasonRankInfo>("ClubID", c.Id, "ATeamRank", 1 + Clubs.Count(o => ATLevel(o) > ATLevel(c)), "WorldRankingRank", wr, "DreamLeagueRank", ds, "ChallengeRank", area > 0 ? ch[2] : 0,
				"ChallengeTotalRank", area > 0 ? ch[3] : 0, "Tournament512Rank", m_tour[0].ends == 0 ? TourRank(c, 0) : 0,
				"Tournament1024Rank", m_tour[1].ends == 0 ? TourRank(c, 1) : 0);
			m_mapNewDS[c.Id] = Record<eILSMSGDreamLeagueNewSeason>("SeasonYear", Year, "SeasonRound", Round, "SeasonLeagueID", c[CI.DreamLeagueLeagueID], "SeasonGroupID", DSGroup(c), "SeasonRank", ds);
			History(m_mapDSHistory, c).Insert(0, Record<eILSMSGDreamLeagueSeasonHistory>("Year", Year, "Round", Round, "LeagueID", c[CI.DreamLeagueLeagueID], "GroupID", DSGroup(c), "Win", c["W4"], "Draw", c["D4"], "Lose", c["L4"], "Rank", ds));
			if (wr > 0)
			{
				m_mapNewWR[c.Id] = Record<eILSMSGWorldRankingNewSeason>("SeasonYear", Year, "SeasonRound", Round, "SeasonPoint", c[CI.WorldRankingPoint], "SeasonRank", wr);
				History(m_mapHistory, c).Insert(0, Record<eILSMSGWorldRankingSeasonHistory>("Year", Year, "Round", Round, "Point", c[CI.WorldRankingPoint], "Win", c["W1"], "Draw", c["D1"], "Lose", c["L1"], "Rank", wr));
			}
			if (area > 0)
				m_mapNewCH[c.Id] = Record<eILSMSGChallengeNewSeason>("SeasonYear", Year, "SeasonRound", Round, "SeasonAreaID", area, "SeasonWin", c["W6"], "SeasonWinRank", ch[0], "SeasonWinTotalRank", ch[1],
					"SeasonMaxCount", c["CMax"], "SeasonMaxCountRank", ch[2], "SeasonMaxCountTotalRank", ch[3]);
			c["S:WR"] = Flag(wr);
			c["S:DS"] = 1;
			c["S:CH"] = Flag(area);
			c["S:RV"] = 1 - c["S:RVDone"];
		}
		// A new season: the season's standings and records start again (world ranking points from a new club's 1000).
		foreach (Club c in Clubs)
		{
			foreach (string k in new[] { "W", "D", "L", "GF", "GA" }) foreach (int t in new[] { 1, 4, 6 }) c[k + t] = 0;
			c["CCount"] = c["CMax"] = 0;
			c[CI.WorldRankingPoint] = 1000;
			foreach (string[] p in c.Players) foreach (PL f in new[] { PL.DreamLeagueSeasonMatch, PL.WorldRankingSeasonMatch }) for (int i = 0; i < 3; i++) p[(int)f + i] = "0";
		}
		m_iSeason++;
		m_iSeasonStart = Now;
	}

	Rows History(Dictionary<int, Rows> m, Club c) { return m.TryGetValue(c.Id, out Rows l) ? l : m[c.Id] = new Rows(); }

	int TourRank(Club c, int t) { return m_tour[t].state == 3 && m_tour[t].rank.TryGetValue(c.Id, out int r) ? r : 0; }

	// The stand-in's match rule: 0 to 3 goals a side; a draw goes to the stronger squad (its players' stats summed), then to home.
	int[] Score(Club h, Club a)
	{
		Func<Club, int> power = o => Squad(o).Sum(p => Enumerable.Range((int)PL.Attack, 8).Sum(i => int.Parse(p[i])));
		int[] s = { m_rnd.Next(4), m_rnd.Next(4) };
		if (s[0] == s[1]) s[power(h) >= power(a) ? 0 : 1]++;
		return s;
	}

	string[] TourRow(Club h, Club a, int[] s, int round)
	{
		return Record<TR>(Who(h, "HomeClub", Who(a, "AwayClub", "ID", ++m_iSeq, "HomeScore", s?[0] ?? 0, "AwayScore", s?[1] ?? 0, "Round", round, "MatchTime", Stamp)));
	}

	// At a season's end: an open registration with two clubs or more is drawn into 16 seats and played round by round, byes going through;
	// each club's rank (1 the winner, else the size of the round it lost) is mailed its reward. A played tournament shows its results
	// through the next season and opens registration at the end after.
	void Play(int t)
	{
		Tour o = m_tour[t];
		if (o.state == 3 && ++o.ends >= 2)
		{
			foreach (Club c in Clubs) c["TJ" + t] = 0;
			o.state = 1;
			return;
		}
		if (o.state == 3) return;
		List<Club> reg = Clubs.Where(c => c["TJ" + t] > 0).OrderBy(c => c.Id).Take(16).ToList();
		if (reg.Count < 2) return;
		Club[] cur = new Club[16];
		for (int i = 0; i < reg.Count; i++) cur[SEAT[i]] = reg[i];
		o.rows.Clear(); o.rank.Clear(); o.opp.Clear();
		for (int size = 16; size >= 2; size /= 2)
		{
			Club[] next = new Club[size / 2];
			for (int k = 0; k < size / 2; k++)
			{
				Club h = cur[2 * k] ?? cur[2 * k + 1], a = cur[2 * k] == null ? null : cur[2 * k + 1];
				int[] s = a == null ? null : Score(h, a);
				next[k] = s == null || s[0] > s[1] ? h : a;
				if (s != null) { Club l = next[k] == h ? a : h; o.rank[l.Id] = size; o.opp[h.Id] = a.Id; o.opp[a.Id] = h.Id; }
				o.rows.Add(TourRow(h, a, s, size));
			}
			cur = next;
		}
		o.winner = cur[0].Id;
		o.rank[o.winner] = 1;
		cur[0][CI.Tournament512WinCount + t]++;
		o.rows.Add(TourRow(cur[0], null, null, 1));
		o.state = 3;
		o.ends = 0;
		foreach (Club c in reg)
		{
			Row r = m_listTour.Find(x => Field(x, "iType") == t && Field(x, "iRank") == o.rank[c.Id]);
			if (r == null) continue;
			Mail(c, "Tournament", "100", Field(m_listItem.Find(x => x["szKeyName"] == r["szKeyRewardItem"]), "iID"), Field(r, "szKeyRewardCount"));
			if (Field(r, "szKeyRewardSP") > 0) Mail(c, "Tournament", "100", Field(m_listItem.Find(x => x["szKeyName"] == "SP"), "iID"), Field(r, "szKeyRewardSP"));
		}
	}

	// A club's view of tournament t, under the field names of enum T.
	string[] TourInfo<T>(Club c, int t) where T : struct, Enum
	{
		Tour o = m_tour[t];
		bool done = o.state == 3;
		m_mapClub.TryGetValue(done ? o.winner : 0, out Club w);
		m_mapClub.TryGetValue(done ? o.opp.GetValueOrDefault(c.Id) : 0, out Club m);
		return Record<T>(Who(m, "MatchClub", Who(w, "WinnerClub", "Type", t, "Open", o.state, "Join", Flag(c["TJ" + t]), "Round", done ? 2 : 0, "Rank", TourRank(c, t))));
	}

	void RegisterSeason()
	{
		On("ReceiveCoupon", q =>
		{
			string[] k = COUPON.FirstOrDefault(e => e[0] == q.Text("CouponNumber").ToUpper());
			if (k == null) return 1;
			if (q.Club["CP:" + k[0]] == 1) return 2;
			if (q.Club["CPT:" + k[1]] == 1) return 3;
			q.Club["CP:" + k[0]] = q.Club["CPT:" + k[1]] = 1;
			Mail(q.Club, "Coupon", "110", int.Parse(k[2]), int.Parse(k[3]));
			return 0;
		});
		On("NewSeasonAlarm NewDSSeasonAlarm NewInfinitySeasonAlarm", q =>
		{
			int i = q.Name == "NewSeasonAlarm" ? 0 : q.Name == "NewDSSeasonAlarm" ? 1 : 2;
			if (!new[] { m_mapNewWR, m_mapNewDS, m_mapNewCH }[i].TryGetValue(q.Club.Id, out string[] r)) return i < 2 ? 2 : -1000000;
			q.Club[new[] { "S:WR", "S:DS", "S:CH" }[i]] = 0;
			return q.Put(new[] { "WorldRankingNewSeason", "DreamLeagueNewSeason", "ChallengeNewSeason" }[i], r);
		});
		On("ReviewAlarm", q =>
		{
			if (q.Club["S:RV"] == 0) return 1;
			q.Club["S:RV"] = 0;
			q.Club["S:RVDone"] = 1;
			return 0;
		});
		On("LeagueSeasonHistory", q => q.Put("LeagueSeasonHistoryList", History(m_mapHistory, q.Club)));
		On("DSLeagueSeasonHistory", q => q.Put("DSLeagueSeasonHistoryList", History(m_mapDSHistory, q.Club)));
		On("LastSeasonRankInfo", q => q.Put("LastSeasonRankInfo", m_mapLast.GetValueOrDefault(q.Number("TargetClubID")) ?? Record<eILSMSGLastSeasonRankInfo>("ClubID", q.Number("TargetClubID"))));
		On("TournamentInfo", q => q.Put("TournamentInfoList", Enumerable.Range(0, 2).Select(t => TourInfo<eILSMSGTournamentInfo>(q.Club, t)).ToList()));
		On("TournamentMatchResultList", q =>
		{
			Tour o = m_tour[Math.Clamp(q.Number("TournamentType"), 0, 1)];
			return q.Put("TournamentMatchResultList", o.state == 3 ? o.rows : new Rows());
		});
	}
}
