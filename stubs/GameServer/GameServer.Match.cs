// The game's server stand-in (not the real server: no database, no balancing): matches, leagues, challenge, tournament, arcade, A-match.
using MR = eILSMSGMatchResult;

public partial class GameServer
{
	class Match { public string[] result; public int type, club, opp, picks; public bool done, clubExp, playerExp; }

	Dictionary<int, Match> m_mapMatch = new Dictionary<int, Match>();
	static readonly int[] MP = { 10, 10, 1, 10, 10, 10, 7 }, CP = { 10, 10, 0, 0, 10, 10, 10 };
	static int Year { get { return DateTime.Now.Year; } }
	int Round { get { return m_iSeason; } }

	int Rank(Club o) { return 1 + Clubs.Count(c => c[CI.WorldRankingPoint] > o[CI.WorldRankingPoint]); }

	// A club's A-match level: its wins over all the nations.
	static int ATLevel(Club o) { return o.Counters.Where(e => e.Key.StartsWith("AT")).Sum(e => e.Value); }

	static Rows Squad(Club o) { return o.Players.Where(p => Column(p, PL.Formation) < 999).ToList(); }

	Club Other(Club c, Func<Club, bool> f = null)
	{
		List<Club> l = Clubs.Where(o => o != c && (f == null || f(o))).ToList();
		return l.Count == 0 ? null : l[m_rnd.Next(l.Count)];
	}

	static Rows AddStats(int club, int n, int b) { return Enumerable.Range(0, n).Select(i => Record<eILSMSGMatchAddStats>("ClubID", club, "PlayerID", i, "Attack", b, "Defense", b, "Dribble", b, "Pass", b, "Strength", b, "Technique", b, "Teamwork", b, "Goalkeeper", b)).ToList(); }

	int Opponent(Request q, Club o)
	{
		q["ClubInfo"] = o.Record;
		q["PlayerList"] = Squad(o);
		q["MatchAddStatsList"] = Squad(o).Select(p => Record<eILSMSGMatchAddStats>("ClubID", o.Id, "PlayerID", p[0])).ToList();
		q.Param = 1;
		return 0;
	}

	object[] Standing(Club o, int t, params object[] kv)
	{
		return Who(o, "Club", new object[] { "Win", o["W" + t], "Draw", o["D" + t], "Lose", o["L" + t], "Goals", o["GF" + t], "Conceded", o["GA" + t] }.Concat(kv).ToArray());
	}

	IEnumerable<Match> MyMatches(Club c, int t) { return m_mapMatch.Values.Where(m => m.club == c.Id && m.type == t && m.done); }

	// One of a shop's pack (its name shows the amount, e.g. "100 GP").
	string[] Reward()
	{
		List<Row> l = m_listItem.Where(r => Field(r, "iType") > 20 && Field(r, "iType") < 30 && Field(r, "nShopCategory") > 0).ToList();
		Row it = l.Count > 0 ? l[m_rnd.Next(l.Count)] : null;
		return new[] { it?["iID"] ?? "0", it?["iType"] ?? ((int)CI.SP).ToString(), "1", "0" };
	}

	// The opponent club of a match type whose opponent id is a club's (not an arcade stage's or an A-match nation's).
	Club Opp(int t, int opp) { return t != (int)MT.Arcade && t != (int)MT.AMatch && m_mapClub.TryGetValue(opp, out Club o) ? o : null; }

	int Result(Match m)
	{
		int h = int.Parse(m.result[(int)MR.HomeScore]), a = int.Parse(m.result[(int)MR.AwayScore]);
		return Math.Sign(h - a);
	}

	void Settle(Request q, Match m)
	{
		Club c = q.Club;
		Club o = Opp(m.type, m.opp);
		Set(m.result, MR.HomeScore, q.Number("HomeScore"));
		Set(m.result, MR.AwayScore, q.Number("AwayScore"));
		m.done = true;
		int res = Result(m), t = m.type;
		string k = res > 0 ? "W" : res == 0 ? "D" : "L";
		c[k + t]++;
		c["GF" + t] += q.Number("HomeScore");
		c["GA" + t] += q.Number("AwayScore");
		// A challenge is the asking club's own run: its opponent, who only defended, gains no record.
		if (o != null && t != (int)MT.Challenge) { o[(res > 0 ? "L" : res == 0 ? "D" : "W") + t]++; o["GF" + t] += q.Number("AwayScore"); o["GA" + t] += q.Number("HomeScore"); }
		if (t == (int)MT.WorldRanking) { int pt = new[] { -5, 5, 10 }[res + 1]; c[CI.WorldRankingPoint] += pt; c["D:LP"] += pt; c[CI.AchieveLeaguePoint] += pt; }
		if (t == (int)MT.Arcade || t == (int)MT.DreamLeague || t == (int)MT.Friendly) c[t == (int)MT.Arcade ? CI.AchieveAcrade : t == (int)MT.DreamLeague ? CI.AchieveLeague : CI.AchieveFriendly]++;
		if (t == (int)MT.Friendly) c["F" + k + m.opp]++;
		if (t == (int)MT.Challenge) { c["CCount"] = res > 0 ? c["CCount"] + 1 : 0; c["CMax"] = Math.Max(c["CMax"], c["CCount"]); }
		// An A-match win also pays the 5 GP its screen names (ILSPanelMatchAMatch).
		if (t == (int)MT.AMatch && res > 0) { c["AT" + m.opp]++; c[CI.GP] += 5; }
		if (t == (int)MT.Arcade && res > 0) c["AR" + m.opp] = 1;
		int rec = t == (int)MT.DreamLeague ? (int)PL.DreamLeagueTotalMatch : t == (int)MT.WorldRanking ? (int)PL.WorldRankingTotalMatch : 0;
		if (rec > 0)
		{
			foreach (string[] p in Squad(c)) { p[rec] = (int.Parse(p[rec]) + 1).ToString(); p[rec + 3] = (int.Parse(p[rec + 3]) + 1).ToString(); }
			for (int i = 0; i < q.Number("RecordCount"); i++)
				if (c.Player(q.Number("RecordPlayerID" + i)) is string[] p)
					for (int j = 1; j <= 2; j++)
						foreach (int f in new[] { rec + j, rec + 3 + j }) p[f] = (int.Parse(p[f]) + q.Number((j == 1 ? "RecordGoal" : "RecordAssist") + i)).ToString();
		}
		for (int s = 0; s < 3; s++) Array.Copy(Reward(), 0, m.result, (int)MR.RewardItem0 + 4 * s, 4);
		Count(c, "m1001");
		if (res > 0) Count(c, "m1002", "m2000");
	}

	string[] HomeLeague(Club c)
	{
		return Record<eILSMSGHomeWorldRankingInfo>("Year", Year, "Round", Round, "Join", c["LJoin"], "Point", c[CI.WorldRankingPoint], "Rank", Rank(c), "Win", c["W1"], "Draw", c["D1"], "Lose", c["L1"],
			"MatchCount", c["D:LM"]);
	}

	// A league's clubs play in groups of ten, in the order they came.
	int DSGroup(Club o) { return 1 + Clubs.Where(x => x[CI.DreamLeagueLeagueID] == o[CI.DreamLeagueLeagueID]).OrderBy(x => x.Id).ToList().IndexOf(o) / 10; }

	Rows DSClubs(int league, int group, int daily)
	{
		List<Club> l = Clubs.Where(o => o[CI.DreamLeagueLeagueID] == league && DSGroup(o) == group).OrderByDescending(o => 3 * o["W4"] + o["D4"]).ThenByDescending(o => o["GF4"] - o["GA4"]).ToList();
		return l.Select((o, i) => Record<eILSMSGDreamLeagueClub>(Standing(o, 4, "Daily", daily, "Rank", i + 1, "MatchState", 0))).ToList();
	}

	int DSRank(Club o) { return DSClubs(o[CI.DreamLeagueLeagueID], DSGroup(o), 0).FindIndex(r => r[2] == o.Record[0]) + 1; }

	void RegisterMatch()
	{
		On("MatchStart", q =>
		{
			Club c = q.Club;
			int t = q.Number("MatchType"), opp = q.Number("MatchClubID"), mp = t == (int)MT.Friendly && c["D:FM" + opp] > 0 ? 5 : MP[t];
			if (c[CI.MatchPoint] < mp) return 1;
			c[CI.MatchPoint] -= mp;
			c[CI.ConditionPoint] = Math.Max(0, c[CI.ConditionPoint] - CP[t]);
			if (t == (int)MT.Friendly) c["D:FM" + opp]++;
			if (t == (int)MT.WorldRanking) c["D:LM"]++;
			// An arcade match names its stage (id step * 1000 + stage), an A-match its nation, as their screens name them; the others a club.
			Club o = Opp(t, opp);
			Match m = new Match { type = t, club = c.Id, opp = opp, result = Record<MR>("ID", ++m_iSeq, "HomeClubID", c.Id, "HomeClubName", c.Name, "HomeClubEmblem", c[CI.TeamEmblem], "AwayClubID", opp,
				"AwayClubName", t == (int)MT.Arcade ? Text("player", opp % 1000) : t == (int)MT.AMatch ? Text("nation", opp) : o?.Name ?? "", "AwayClubEmblem", o?[CI.TeamEmblem] ?? 0, "MatchTime", Stamp) };
			m_mapMatch[m_iSeq] = m;
			return q.Put("MatchResultList", new Rows { m.result });
		});
		On("MatchResult MatchResultClubExp MatchResultPlayerExp MatchResultRewardList MatchReward", q =>
		{
			if (!m_mapMatch.TryGetValue(q.Number("MatchResultID"), out Match m) || m.club != q.Club.Id) return -1000000;
			Club c = q.Club;
			if (!m.done) Settle(q, m);
			int res = Result(m);
			if (q.Name == "MatchReward")
			{
				if (res < 0) return 1;
				if (m.picks >= 3) return 2;
				if (m.picks > 0 && !Pay(c, CI.GP, 10)) return 3;
				m.picks++;
				int s = (int)MR.RewardItem0 + 4 * Math.Clamp(q.Number("SelectNum"), 0, 2), sp = c[CI.SP];
				q["ReceiveItemList"] = m.result[s] == "0" ? new Rows { Give(c, CI.SP, int.Parse(m.result[s + 2])) } : Give(c, int.Parse(m.result[s]), int.Parse(m.result[s + 2])).ToList();
				c[CI.SP] = sp + Bonus(eILSBuffEventID.MatchResultSP, c[CI.SP] - sp);
				return 0;
			}
			int ce = Bonus(eILSBuffEventID.ClubEXP, 10 + 10 * (res + 1)), pe = Bonus(eILSBuffEventID.PlayerEXP, 20 + 15 * (res + 1));
			q["MatchExp"] = new[] { ce.ToString(), pe.ToString() };
			if (q.Name == "MatchResultClubExp" && !m.clubExp)
			{
				m.clubExp = true;
				for (c[CI.Exp] += ce; c[CI.Exp] >= 100 * c[CI.Level]; c[CI.Level]++) c[CI.Exp] -= 100 * c[CI.Level];
			}
			if (q.Name == "MatchResultPlayerExp")
			{
				if (!m.playerExp)
					foreach (string[] p in Squad(c))
						Exp(p, pe);
				m.playerExp = true;
				q["PlayerList"] = Squad(c);
			}
			return q.Put("MatchResultList", new Rows { m.result });
		});
		On("MatchGiveup", q => { q.Club["L" + q.Number("MatchType")]++; return 0; });
		On("FriendlyMatchResultList", q => q.Put("MatchResultList", MyMatches(q.Club, 2).Select(m => m.result).ToList()));
		On("LeagueHistory", q => q.Put("MatchHistoryList", MyMatches(q.Club, 1).Select(m => new[] { m.result[(int)MR.AwayClubID], m.result[(int)MR.AwayClubName], m.result[(int)MR.HomeScore], m.result[(int)MR.AwayScore], m.result[(int)MR.MatchTime] }).ToList()));

		On("LeagueInfo", q =>
		{
			q["LeagueInfo"] = Record<eILSMSGWorldRankingInfo>("Year", Year, "Round", Round, "Join", q.Club["LJoin"], "DailyMatchCount", q.Club["D:LM"]);
			return q.Put("LeagueDailyList", new Rows { new[] { DateTime.Now.Day.ToString(), q.Club["D:LP"].ToString() } });
		});
		On("LeagueJoin", q => { q.Club["LJoin"] = 1; return 0; });
		On("LeagueMatchTeamSearch", q =>
		{
			if (q.Club["D:LM"] >= 15) return 3;
			Club o = Other(q.Club);
			return o == null ? 1 : Opponent(q, o);
		});
		On("LeagueRankerList", q =>
		{
			return q.Put("LeagueRankerList", Clubs.Where(o => q.Number("RankerType") == 0 || o == q.Club || q.Club.Friends.TryGetValue(o.Id, out int s) && s == 10).OrderByDescending(o => o[CI.WorldRankingPoint])
				.Select(o => Record<eILSMSGWorldRankingRanker>(Standing(o, 1, "Point", o[CI.WorldRankingPoint], "PrevRank", Rank(o)))).ToList());
		});
		On("LeaguePlayerRecordList DSLeaguePlayerRecordList", q =>
		{
			int b = q.Name[0] == 'L' ? (int)PL.WorldRankingSeasonMatch : (int)PL.DreamLeagueSeasonMatch, s = b + 1 + Math.Clamp(q.Number("RecordType"), 0, 1);
			return q.Put("RecordPlayerList", Clubs.SelectMany(o => o.Players).Where(p => p[s] != "0").OrderByDescending(p => int.Parse(p[s])).Take(20)
				.Select(p => Record<eILSMSGRecordPlayer>(Map<PL>(p))).ToList());
		});

		On("DSLeagueInfo", q => q.Put("DSLeagueInfo", Record<eILSMSGDreamLeagueInfo>("Year", Year, "Round", Round, "League", q.Club[CI.DreamLeagueLeagueID], "Group", DSGroup(q.Club), "Daily", DateTime.Now.Day)));
		On("DSLeagueClubList DSLeagueOtherLeagueInfo", q => { q["DSLeagueClubList"] = DSClubs(q.Number("League"), q.Number("Group"), q.Number("Daily")); q.Param = q.Number("League"); return 0; });
		On("DSLeagueMatchTeamInfo", q =>
		{
			if (q.Club["D:DM"]++ >= 10) return 1;
			if (!m_mapClub.TryGetValue(q.Number("MatchClubID"), out Club o) || o[CI.DreamLeagueLeagueID] != q.Club[CI.DreamLeagueLeagueID] || DSGroup(o) != DSGroup(q.Club)) return 3;
			return Opponent(q, o);
		});

		On("InfinityInfo", q =>
		{
			q["InfinityAreaInfoList"] = Enumerable.Range(1, 5).Select(a =>
			{
				Club w = Clubs.Where(o => o["Area"] == a).OrderByDescending(o => o["CMax"]).FirstOrDefault(), v = Clubs.Where(o => o["Area"] == a).OrderByDescending(o => o["W6"]).FirstOrDefault();
				return Record<eILSMSGChallengeAreaInfo>(Who(w, "MaxCountClub", Who(v, "WinClub", "Win", v?["W6"] ?? 0, "WinEmblem", v?[CI.TeamEmblem] ?? 0, "AreaID", a, "AreaJoinCount", Clubs.Count(o => o["Area"] == a),
					"MaxCount", w?["CMax"] ?? 0, "MaxCountEmblem", w?[CI.TeamEmblem] ?? 0)));
			}).ToList();
			return q.Put("InfinityInfo", Record<eILSMSGChallengeInfo>("Year", Year, "Round", Round, "AreaID", q.Club["Area"], "Win", q.Club["W6"], "CurCount", q.Club["CCount"], "MaxCount", q.Club["CMax"]));
		});
		On("InfinityAreaJoin", q => { q.Club["Area"] = q.Number("JoinAreaID"); return 0; });
		// RankType 1 (the popup's first tab) ranks by the season's wins, 2 by the longest run.
		On("InfinityRankerList", q =>
		{
			string k = q.Number("RankType") == 1 ? "W6" : "CMax";
			return q.Put("InfinityRankerList", Clubs.Where(o => o["Area"] == q.Number("RangeID") || q.Number("RangeID") == 0).OrderByDescending(o => o[k])
				.Select((o, i) => Record<eILSMSGChallengeRanker>(Who(o, "Club", "RangeID", q.Number("RangeID"), "AreaID", o["Area"], "Rank", i + 1, "Count", o[k]))).ToList());
		});
		On("InfinityMatchTeamInfo", q =>
		{
			Club o = Other(q.Club, x => x["Area"] == q.Number("AreaID")) ?? Other(q.Club);
			if (o != null) return Opponent(q, o);
			return q.Put("MatchAddStatsList", AddStats(0, 18, q.Club["CCount"]));
		});

		On("TournamentJoin", q =>
		{
			int t = q.Number("TournamentType");
			if (m_tour[t].state != 1) return 1;
			if (Clubs.Count(o => o["TJ" + t] > 0) >= 16) return 4;
			if (q.Club["TJ" + t] > 0) return 5;
			if (q.Club["TJ" + (1 - t)] > 0) return 6;
			if (q.Club[CI.MatchPoint] < MP[3]) return 3;
			if (!Pay(q.Club, CI.SP, TOURNAMENT_SP[t])) return 2;
			q.Club[CI.MatchPoint] -= MP[3];
			q.Club["TJ" + t] = 1;
			return 0;
		});
		On("HomeInfo", q =>
		{
			Club c = q.Club;
			q["HomeLeagueInfo"] = HomeLeague(c);
			q["HomeDSLeagueInfo"] = Record<eILSMSGHomeDreamLeagueInfo>("Year", Year, "Round", Round, "LeagueID", c[CI.DreamLeagueLeagueID], "GroupID", DSGroup(c), "Rank", DSRank(c),
				"Win", c["W4"], "Draw", c["D4"], "Lose", c["L4"], "MatchCount", c["W4"] + c["D4"] + c["L4"]);
			q["HomeInfinityInfo"] = Record<eILSMSGHomeChallengeInfo>("Year", Year, "Round", Round, "AreaID", c["Area"], "Rank", 1 + Clubs.Count(o => o["Area"] == c["Area"] && o["CMax"] > c["CMax"]),
				"TotalRank", 1 + Clubs.Count(o => o["CMax"] > c["CMax"]), "CurCount", c["CCount"], "MaxCount", c["CMax"]);
			return q.Put("HomeTournamentInfoList", Enumerable.Range(0, 2).Select(t => TourInfo<eILSMSGHomeTournamentInfo>(c, t)).ToList());
		});

		// Stage ids are step * 1000 + stage: seven steps (the last the event's) of five stages.
		On("ArcadeInfo", q => q.Put("ArcadeList", Enumerable.Range(0, 35).Select(i => 1000 * (i / 5 + 1) + i % 5).Select(id => new[] { id.ToString(), Enumerable.Range(0, 5).Count(i => q.Club["AM" + id + "_" + i] == 2).ToString() }).ToList()));
		On("ArcadeMissionList", q =>
		{
			int id = q.Number("ArcadeMissionID");
			return q.Put("ArcadeMissionList", new Rows { new[] { id.ToString() }.Concat(Enumerable.Range(0, 10).Select(i => (q.Club["AM" + id + "_" + i / 2] > i % 2 ? 1 : 0).ToString())).ToArray() });
		});
		On("ArcadeMissionClear", q =>
		{
			int id = q.Number("ArcadeMissionID");
			int[] l = Enumerable.Range(0, 5).Where(i => q.Number("ArcadeMissionClearIndex" + i) == 1 && q.Club["AM" + id + "_" + i] == 0).ToArray();
			if (l.Length == 0) return 1;
			foreach (int i in l) q.Club["AM" + id + "_" + i] = 1;
			return 0;
		});
		On("ArcadeMissionComplete", q =>
		{
			string k = "AM" + q.Number("ArcadeMissionID") + "_" + q.Number("ArcadeMissionCompleteIndex");
			if (q.Club[k] == 0) return 1;
			if (q.Club[k] == 2) return 2;
			q.Club[k] = 2;
			Row r = Row(m_listArcade, "iID", q.Number("ArcadeMissionCompleteIndex") + 1);
			Mail(q.Club, "System", "100", Field(r, "iReward"), Field(r, "iRewardCount"));
			q.Param = q.Number("ArcadeMissionCompleteIndex");
			return 0;
		});
		On("ArcadeMatchTeamInfo", q => q.Put("MatchAddStatsList", AddStats(0, 18, q.Number("ArcadeMissionID") / 1000 * 5 + q.Number("ArcadeMissionID") % 1000)));
		On("ATeamInfo", q =>
		{
			q["ATeamInfoList"] = m_listATeam.Select(r => new[] { r["iNation"], q.Club["AT" + r["iNation"]].ToString() }).ToList();
			List<Club> l = Clubs.OrderByDescending(ATLevel).ToList();
			q.Param = AMatchEvent;
			// The last row is the club's own.
			return q.Put("ATeamRankerList", l.Append(q.Club).Select(o => Record<eILSMSGATeamRanker>(Who(o, "Club", "Rank", l.IndexOf(o) + 1, "TotalLevel", ATLevel(o)))).ToList());
		});
		On("ATeamMatchTeamInfo", q => q.Put("MatchAddStatsList", AddStats(0, 18, q.Club["AT" + q.Number("ATeamID")])));
	}
}
