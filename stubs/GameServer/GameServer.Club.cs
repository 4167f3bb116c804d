// The game's server stand-in (not the real server: no database, no balancing): accounts, club creation, club data, home.
public partial class GameServer
{
	class Acc { public string Pw, Nation = ""; public int Club; }

	Dictionary<string, Acc> m_mapAcc = new Dictionary<string, Acc>();
	static readonly string[] PRICE = R<eILSMSGPriceChangeInfo>("SocialUpgradeSP", 1000, "AddupSP", 500, "CombineSP", 1000, "TrainingCampSP", 2000, "CabinetUpgradeSP", 500, "CabinetSellSP", 100, "ChangePlayerSkillGP", 10, "ChangeTrainingCampGP", 30, "TournamentJoinSP", 1000);
	static readonly int[] SQUAD = { 0, 1, 2, 3, 4, 11, 12, 13, 14, 21, 22, 26, 27, 28, 29, 30, 31, 32 };

	static int Price(eILSMSGPriceChangeInfo e) { return int.Parse(PRICE[(int)e]); }

	Acc A(Q q, string id)
	{
		if (!m_mapAcc.TryGetValue(id, out Acc a)) m_mapAcc[id] = a = new Acc();
		if (q.F["NetworkCountry"] != null) a.Nation = q.F["NetworkCountry"];
		return a;
	}

	int LoginReply(Q q, string id)
	{
		return q.Put("Login", new[] { id, m_mapAcc[id].Club.ToString() });
	}

	Club NewClub(string name, string nation, int deck)
	{
		Club c = new Club();
		int id = m_mapClub.Keys.DefaultIfEmpty().Max() + 1;
		m_mapClub[id] = c;
		c.c = R<CI>("ID", id, "Name", name, "CreateTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), "Nation", nation, "Level", m_iClubLevel, "MannerPoint", 100, "PlayerCardMaxCount", 40, "CabinetMaxCount", 40,
			"GP", 100, "SP", 10000, "WorldRankingPoint", 1000, "DreamLeagueLeagueID", 1, "MatchPoint", 100, "ConditionPoint", 100, "TeamEmblem", 1, "TeamUniform", 1, "ClubIntroduce", "", "AssociationName", "");
		c["MatchPoint"] = c["ConditionPoint"] = Now;
		List<Row> starter = m_listStarter.Where(r => N(r, "iSet") == deck).ToList();
		for (int i = 0; i < SQUAD.Length; i++)
			c.p.Add(NewPlayer(c, starter.Count > i ? N(starter[i], "iLicense") : License(i), 1, starter.Count > i ? N(starter[i], "iFormation") : SQUAD[i]));
		for (int i = 0; i < (int)eILSRollPos.Num; i++)
			c.c[(int)CI.Captain + i] = c.p[10 - i % 4][0];
		return c;
	}

	void Refresh(Club c)
	{
		c[CI.PlayerCardCount] = c.p.Count;
		c[CI.CabinetCount] = c.cab.Count;
		foreach (CI pt in new[] { CI.MatchPoint, CI.ConditionPoint })
		{
			int k = (Now - c[pt.ToString()]) / 300;
			c[pt] = Math.Max(c[pt], Math.Min(100, c[pt] + k));
			c[pt.ToString()] = c[pt] >= 100 ? Now : c[pt.ToString()] + k * 300;
			c[pt + 1] = c[pt] >= 100 ? 0 : 300 - (Now - c[pt.ToString()]);
		}
		for (int s = 0; s < 3; s++)
			c[CI.SocialSponserCool + 3 * s] = Left(c["Social" + s]);
		foreach (string[] p in c.p.Where(p => V(p, PL.Formation) == 999)) Set(p, PL.TrainingCampCool, Left(c["TC" + p[0]]));
	}

	void RegisterClub()
	{
		On("NewAccount", q =>
		{
			if (m_mapAcc.ContainsKey(q.S("Account"))) return 1;
			A(q, q.S("Account")).Pw = q.S("Password");
			return LoginReply(q, q.S("Account"));
		});
		On("Login", q => !m_mapAcc.TryGetValue(q.S("Account"), out Acc a) ? 2 : a.Pw != q.S("Password") ? 1 : LoginReply(q, q.S("Account")));
		On("GoogleLogin KakaoLogin GuestLogin", q => { A(q, q.S("Account")); return LoginReply(q, q.S("Account")); });
		On("GuestChangeGoogleLogin GuestChangeKakaoLogin", q =>
		{
			string id = q.S(q.Name.Contains("Google") ? "GoogleAccount" : "KakaoAccount");
			Acc a = A(q, id);
			if (a.Club == 0 && m_mapAcc.TryGetValue(q.S("GuestAccount"), out Acc g))
			{
				a.Club = g.Club;
				m_mapAcc.Remove(q.S("GuestAccount"));
			}
			return LoginReply(q, id);
		});
		On("DuplicateClubName", q => { q.P = ClubByName(q.S("ClubName")) != null ? 1 : 0; return 0; });
		On("CreateClub", q =>
		{
			if (ClubByName(q.S("ClubName")) != null) return 1;
			Acc a = A(q, q.S("Account"));
			Club c = NewClub(q.S("ClubName"), a.Nation, q.I("DeckSet"));
			a.Club = c.Id;
			return q.Put("CreateClub", new[] { q.S("Account"), c.Id.ToString(), c.Name, c.c[(int)CI.CreateTime] });
		});
		On("MyClubTotalData", q =>
		{
			Club c = q.C;
			m_mapKey[c.Key = Guid.NewGuid().ToString("N")] = c.Id;
			int day = (int)(DateTime.Now - DateTime.UnixEpoch).TotalDays, reward = c["Day"] != day ? 1 : 0;
			if (reward == 1)
			{
				c["DailyCount"] = c["Day"] == day - 1 && c["DailyCount"] < Math.Max(1, m_listDaily.Count) ? c["DailyCount"] + 1 : 1;
				c["Day"] = day;
				foreach (string k in c.n.Keys.Where(k => k.StartsWith("D:")).ToList()) c.n.Remove(k);
				Row d = Row(m_listDaily, "iID", c["DailyCount"]);
				if (d != null) Mail(c, "Daily", "100", N(d, "iReward"), N(d, "iCount"));
			}
			q["Daily"] = new[] { c["DailyCount"].ToString(), reward.ToString(), "0", c.Key };
			return q.Put("PriceInfo", PRICE);
		});
		On("PriceInfo", q => q.Put("PriceInfo", PRICE));
		On("MyClubAlarm UpdateMyClubAlarm", q =>
		{
			Club c = q.C;
			string[] a = R<eILSMSGMyClubAlarm>("Tutorial", MissionRows(0).Count(r => c["T" + N(r, "iID")] == 0), "Mail", c.mail.Count, "Memo", Flag(c.memo.Count(m => m[4] == "0")),
				"Friend", c.fr.Values.Count(v => v == 30), "Mission", Missions(c).Count(m => m[1] == "1" && m[2] == "0"),
				"WorldRankingNewSeason", c["S:WR"], "DreamLeagueNewSeason", c["S:DS"], "ChallengeNewSeason", c["S:CH"], "Review", c["S:RV"]);
			// An alarm the client cleared stays off until its count grows past the one it was cleared at; a cancelled review is only zeroed, so the next season's end asks again.
			if (q.Name == "UpdateMyClubAlarm") { if (q.I("UpdateAlarmType") == (int)eILSMSGMyClubAlarm.Review) c["S:RV"] = 0; else c["Alarm" + q.I("UpdateAlarmType")] = int.Parse(a[q.I("UpdateAlarmType")]); return 0; }
			for (int i = 0; i < a.Length; i++) { int n = int.Parse(a[i]) - (c["Alarm" + i] = Math.Min(c["Alarm" + i], int.Parse(a[i]))); a[i] = (i == 0 ? n : Flag(n)).ToString(); }
			return q.Put("MyClubAlarm", a);
		});
		On("SaveSquad", q =>
		{
			Club c = q.C;
			List<string> ids = Enumerable.Range(0, q.I("SquadCount")).Select(i => q.S("PlayerID" + i)).ToList();
			if (c.p.Any(r => ids.Contains(r[0]) && V(r, PL.Formation) == 999)) return 1;
			foreach (string[] r in c.p) if (V(r, PL.Formation) < 999) Set(r, PL.Formation, 1000);
			for (int i = 0; i < ids.Count; i++) if (c.Player(int.Parse(ids[i])) is string[] r) Set(r, PL.Formation, q.S("PlayerFormation" + i));
			c[CI.TeamInstructionAttack] = q.I("TeamInstuctionAttack");
			c[CI.TeamInstructionDefense] = q.I("TeamInstuctionDefense");
			string[] roles = { "Captain", "Targeter", "PlayMaker", "ThrowerLeft", "ThrowerRight", "FreeKickerLeft", "FreeKickerRight", "CornerKickerLeft", "CornerKickerRight" };
			for (int i = 0; i < roles.Length; i++) c.c[(int)CI.Captain + i] = q.S(roles[i] + "ID");
			return 0;
		});
		On("RegisterCaptain", q => { q.C[CI.Captain] = q.I("PlayerID"); return 0; });
		On("ClubIntroduce", q => { q.C.c[(int)CI.ClubIntroduce] = q.S("ClubIntroduce"); return 0; });
		On("ChangeEmblem", q => { q.C[CI.TeamEmblem] = q.I("Emblem"); return 0; });
		On("ChangeUniform", q => { q.C[CI.TeamUniform] = q.I("Uniform"); return 0; });
		On("ChangeClubName", q =>
		{
			Club c = q.C;
			if (ClubByName(q.S("ChangeClubName")) != null) return 1;
			c.c[(int)CI.Name] = q.S("ChangeClubName");
			c[CI.ChangeClubName] = 0;
			foreach (string[] r in c.p) r[(int)PL.ClubName] = c.Name;
			return 0;
		});
		On("UpgradeSocial", q =>
		{
			Club c = q.C;
			int s = q.I("SocialType") - 1;
			if (c[CI.SocialSponserSuccess + 3 * s] == 1) return c[CI.SocialSponserCool + 3 * s] == 0 ? 1 : 2;
			Row r = Row(m_listSocial, "iLevel", c[CI.SocialSponser + 3 * s] + 1);
			if (!Pay(c, CI.SP, r != null ? N(r, "iCommission") : Price(eILSMSGPriceChangeInfo.SocialUpgradeSP))) return 3;
			c[CI.SocialSponserSuccess + 3 * s] = 1;
			c["Social" + s] = Now + (r != null ? N(r, "iSecond") : 600);
			return 0;
		});
		On("UpgradeSocialComplete", q =>
		{
			Club c = q.C;
			int s = q.I("SocialType") - 1;
			if (c[CI.SocialSponserSuccess + 3 * s] == 0) return 2;
			if (c[CI.SocialSponserCool + 3 * s] > 0) return 1;
			c[CI.SocialSponserSuccess + 3 * s] = 0;
			c[CI.SocialSponser + 3 * s]++;
			return 0;
		});
		On("UsingMatchPoints UsingConditions", q =>
		{
			Club c = q.C;
			CI pt = q.Name == "UsingMatchPoints" ? CI.MatchPoint : CI.ConditionPoint;
			if (c[pt + 2] > 0) { c[pt + 2]--; c[pt] = 100; }
			return 0;
		});
		On("NoMannerReport", q => { if (m_mapClub.TryGetValue(q.I("NoMannerClubID"), out Club o)) { o[CI.MannerPoint] = Math.Max(0, o[CI.MannerPoint] - 1); o["Manner"] = 1; } return 0; });
		On("DeleteAccount", q =>
		{
			if (q.C[CI.AssociationID] != 0) return 1;
			m_mapClub.Remove(q.C.Id);
			foreach (Acc a in m_mapAcc.Values.Where(a => a.Club == q.C.Id)) a.Club = 0;
			return 0;
		});
		On("AdvertisementList", q => q.Put("AdvertisementList", Ads(q.C)));
		On("AdvertisementReward", q =>
		{
			Club c = q.C;
			if (c["D:AdCool"] > Now) return 1;
			if (c["D:Ad"] >= 5) return 2;
			c["D:Ad"]++;
			c["D:AdCool"] = Now + 600;
			return q.Put("ReceiveItemList", new Rows { Give(c, CI.SP, 500) });
		});
		// The collection book: "BK<base>" places filled of a base licence, "BK<base>_<i>" the licence registered in place i.
		On("CollectionInfo", q => q.Put("CollectionList", m_listPlayer.Where(r => N(r, "iPosition") == q.I("PlayerPosition")).Select(r => new[] { r["iID"], q.C["BK" + r["iID"]].ToString() }).ToList()));
		On("CollectionPlayerList", q =>
		{
			string b = q.S("PlayerLicenseBaseID");
			return q.Put("CollectionPlayerList", new Rows { new[] { b }.Concat(Enumerable.Range(0, 10).Select(i => q.C["BK" + b + "_" + i].ToString())).ToArray() });
		});
		On("CollectionPlayerRegister", q =>
		{
			string[] p = q.C.Player(q.I("PlayerID"));
			string b = q.S("PlayerLicenseBaseID");
			// Only a reserve card of the book's licence fits; CollectionPlayerRegister names no failure, so a refusal is the protocol's negative answer.
			if (!Reserve(p) || V(p, PL.License) % 10000 != q.I("PlayerLicenseBaseID") || q.C["BK" + b] >= 10) return -1000000;
			q.C["BK" + b + "_" + q.C["BK" + b]] = V(p, PL.License);
			q.P = ++q.C["BK" + b];
			return 0;
		});
	}

	static int Flag(int n) { return n > 0 ? 1 : 0; }

	// The reward ad (type 0), and the day's free card and free equipment that ad types 1 and 2 buy.
	static Rows Ads(Club c) { return new Rows { R<eILSMSGAdvertisement>("CoolTime", Left(c["D:AdCool"]), "PlayCount", c["D:Ad"], "PlayLimitCount", 5),
		R<eILSMSGAdvertisement>("Type", 1, "PlayCount", c["D:Free10004"], "PlayLimitCount", 1), R<eILSMSGAdvertisement>("Type", 2, "PlayCount", c["D:Free10005"], "PlayLimitCount", 1) }; }

	Club ClubByName(string name) { return Clubs.FirstOrDefault(c => c.Name == name); }

	static bool Pay(Club c, CI f, int n)
	{
		if (c[f] < n) return false;
		c[f] -= n;
		return true;
	}
}
