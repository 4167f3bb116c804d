// The game's server stand-in (not the real server: no database, no balancing): the weekly event round (item event 1 with its exchange and ranking, the bingo card, the buff events).
using EV = eILSMSGEvent;

public partial class GameServer
{
	// A round runs a week from Monday 00:00 UTC; a club's event state ("W:*") is of the round in "Week".
	static int Week { get { return (Now + 3 * 86400) / 604800; } }
	static int RoundLeft { get { return (Week + 1) * 604800 - 3 * 86400 - Now; } }
	static readonly int[] BINGO = { 0, 1, 2, 3, 4, 5, 6, 7, 8, 0, 3, 6, 1, 4, 7, 2, 5, 8, 0, 4, 8, 2, 4, 6 };

	int Played(Club c) { return m_mapMatch.Values.Count(m => m.club == c.Id && m.done); }

	int Items(Club c) { return 5 + Played(c) - c["W:M"] - c["W:U"]; }

	bool Has(Club c, int lic) { return c.Players.Any(p => Column(p, PL.License) % 10000 == lic); }

	// A new round: event items are 5 plus one a match played, less those spent; the bingo card is nine players the club lacks, in random order.
	Club Renew(Club c)
	{
		if (c["Week"] == Week) return c;
		foreach (string k in c.Counters.Keys.Where(k => k.StartsWith("W:")).ToList()) c.Counters.Remove(k);
		c["Week"] = Week;
		c["W:M"] = Played(c);
		int[] b = m_listPlayer.Select(r => Field(r, "iID")).OrderBy(l => Has(c, l) ? 1 : 0).ThenBy(l => m_rnd.Next()).Take(9).ToArray();
		for (int i = 0; i < b.Length; i++) c["W:B" + i] = b[i];
		return c;
	}

	// The buff events of the round (setting ILS_BUFF_EVENTS: "ID:percent:hours ..." from the round's Monday).
	int[][] m_buff = (Environment.GetEnvironmentVariable("ILS_BUFF_EVENTS") ?? "").Split(' ', ',').Where(e => e != "").Select(e => e.Split(':').Select(int.Parse).ToArray()).ToArray();

	// Each buff event as [ID, seconds left, percent] while it runs.
	Rows Buffs()
	{
		return m_buff.Select(b => new[] { b[0], RoundLeft - 604800 + 3600 * b[2], b[1] }).Where(b => b[1] > 0).Select(b => b.Select(v => v.ToString()).ToArray()).ToList();
	}

	int Pct(eILSBuffEventID e) { return Buffs().Where(b => b[0] == ((int)e).ToString()).Sum(b => int.Parse(b[2])); }

	// x with the running buff's percent added; Lucky: a roll of that percent (the buff's chance of one step more).
	int Bonus(eILSBuffEventID e, int x) { return x * (100 + Pct(e)) / 100; }
	bool Lucky(eILSBuffEventID e) { return m_rnd.Next(100) < Pct(e); }

	// The A-match's event team (nation 99 of its table) plays until the round ends.
	int AMatchEvent { get { return Row(m_listATeam, "iNation", 99) != null ? RoundLeft : 0; } }

	Rows Events(Club c)
	{
		Renew(c);
		return new Rows { Record<EV>("EventID", 1, "EventFlag", 1, "EventCool", RoundLeft, "EventExchageCool", Left(c["W:C"]), "EventUseCount", Items(c),
			"EventRankCount", c["W:R"], "EventReward", Flag(c["W:R"]) * (1 - c["W:T"])) };
	}

	List<Club> Rankers { get { return Clubs.Where(o => o["Week"] == Week && o["W:R"] > 0).OrderByDescending(o => o["W:R"]).ToList(); } }

	// A line of the 3x3 card: 0 open, 1 done with its reward due, 2 reward taken. A cell stays marked once the club has had that player.
	int Line(Club c, int l)
	{
		for (int i = 0; i < 9; i++) if (Has(c, c["W:B" + i])) c["W:BC" + i] = 1;
		return c["W:BL" + l] == 1 ? 2 : Enumerable.Range(0, 3).All(i => c["W:BC" + BINGO[3 * l + i]] == 1) ? 1 : 0;
	}

	void RegisterEvent()
	{
		On("EventItemList", q => q.Put("EventList", Events(q.Club)));
		On("EventItemExchange", q =>
		{
			Club c = Renew(q.Club);
			int t = q.Number("ExchangeType") == 1 ? 1 : 0, cost = t == 1 ? 5 : 1;
			if (c["W:C"] > Now || Items(c) < cost) return 1;
			c["W:U"] += cost;
			c["W:R"] += t == 1 ? 6 : 1;
			c["W:C"] = Now + 10;
			q["ReceiveItemList"] = Give(c, t == 1 ? 1 : 6, 1).ToList();
			return q.Put("EventList", Events(c));
		});
		On("EventItemRankList", q => q.Put("EventRankerList", Rankers.Take(50).Select((o, i) => Record<eILSMSGEventRanker>(Who(o, "Club", "Rank", i + 1, "EventCount", o["W:R"]))).ToList()));
		On("EventItemRankReward", q =>
		{
			Club c = Renew(q.Club);
			if (c["W:R"] == 0 || c["W:T"] == 1) return 1;
			c["W:T"] = 1;
			int r = Rankers.IndexOf(c);
			Mail(c, "Event", "107", 1, r == 0 ? 3 : r < 3 ? 2 : 1);
			return 0;
		});
		On("BingoInfo", q =>
		{
			Club c = Renew(q.Club);
			q["BingoLineList"] = Enumerable.Range(0, 8).Select(l => new[] { l.ToString(), Line(c, l).ToString() }).ToList();
			q["BingoPlayerList"] = Enumerable.Range(0, 9).Select(i => new[] { c["W:B" + i].ToString(), c["W:BC" + i].ToString() }).ToList();
			return q.Put("BingoInfo", new[] { "1", RoundLeft.ToString() });
		});
		On("BingoLineComplete", q =>
		{
			Club c = Renew(q.Club);
			List<int> l = Enumerable.Range(0, 8).Where(i => Line(c, i) == 1).ToList();
			if (l.Count == 0) return 1;
			foreach (int i in l) { c["W:BL" + i] = 1; Mail(c, "Event", "107", 1, 1); }
			return 0;
		});
		On("BuffEventList", q => q.Put("BuffEventInfoList", Buffs()));
		// The arcade's event step and the A-match's event team run the round.
		On("EventMatchCool", q => q.Put("EventMatchCool", new[] { RoundLeft.ToString(), AMatchEvent.ToString() }));
	}
}
