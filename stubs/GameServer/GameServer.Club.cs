// The game's server stand-in (not the real server: no database, no balancing): accounts, club creation, club data, home.
public partial class GameServer
{
	class Acc { public string Pw, Nation = ""; public int Club; }

	Dictionary<string, Acc> m_mapAcc = new Dictionary<string, Acc>();
	static readonly string[] PRICE = Record<eILSMSGPriceChangeInfo>("SocialUpgradeSP", 1000, "AddupSP", 500, "CombineSP", 1000, "TrainingCampSP", 2000, "CabinetUpgradeSP", 500, "CabinetSellSP", 100, "ChangePlayerSkillGP", 10, "ChangeTrainingCampGP", 30, "TournamentJoinSP", 1000);
	static readonly int[] SQUAD = { 0, 1, 2, 3, 4, 11, 12, 13, 14, 21, 22, 26, 27, 28, 29, 30, 31, 32 };

	static int Price(eILSMSGPriceChangeInfo e) { return int.Parse(PRICE[(int)e]); }

	Acc Account(Request q, string id)
	{
		if (!m_mapAcc.TryGetValue(id, out Acc a)) m_mapAcc[id] = a = new Acc();
		if (q.Form["NetworkCountry"] != null) a.Nation = q.Form["NetworkCountry"];
		return a;
	}

	int LoginReply(Request q, string id)
	{
		return q.Put("Login", new[] { id, m_mapAcc[id].Club.ToString() });
	}

	Club NewClub(string name, string nation, int deck)
	{
		Club c = new Club();
		int id = m_mapClub.Keys.DefaultIfEmpty().Max() + 1;
		m_mapClub[id] = c;
		c.Record = Record<CI>("ID", id, "Name", name, "CreateTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), "Nation", nation, "Level", m_iClubLevel, "MannerPoint", 100, "PlayerCardMaxCount", 40, "CabinetMaxCount", 40,
			"GP", 100, "SP", 10000, "WorldRankingPoint", 1000, "DreamLeagueLeagueID", 1, "MatchPoint", 100, "ConditionPoint", 100, "TeamEmblem", 1, "TeamUniform", 1, "ClubIntroduce", "", "AssociationName", "");
		c["MatchPoint"] = c["ConditionPoint"] = Now;
		List<Row> starter = m_listStarter.Where(r => Field(r, "iSet") == deck).ToList();
		for (int i = 0; i < SQUAD.Length; i++)
			c.Players.Add(NewPlayer(c, starter.Count > i ? Field(starter[i], "iLicense") : License(i), 1, starter.Count > i ? Field(starter[i], "iFormation") : SQUAD[i]));
		for (int i = 0; i < (int)eILSRollPos.Num; i++)
			c.Record[(int)CI.Captain + i] = c.Players[10 - i % 4][0];
		return c;
	}

	void Refresh(Club c)
	{
		c[CI.PlayerCardCount] = c.Players.Count;
		c[CI.CabinetCount] = c.Cabinet.Count;
		foreach (CI pt in new[] { CI.MatchPoint, CI.ConditionPoint })
		{
			int k = (Now - c[pt.ToString()]) / 300;
			c[pt] = Math.Max(c[pt], Math.Min(100, c[pt] + k));
			c[pt.ToString()] = c[pt] >= 100 ? Now : c[pt.ToString()] + k * 300;
			c[pt + 1] = c[pt] >= 100 ? 0 : 300 - (Now - c[pt.ToString()]);
		}
		for (int s = 0; s < 3; s++)
			c[CI.SocialSponserCool + 3 * s] = Left(c["Social" + s]);
		foreach (string[] p in c.Players.Where(p => Column(p, PL.Formation) == 999)) Set(p, PL.TrainingCampCool, Left(c["TC" + p[0]]));
	}

	void RegisterClub()
	{
		On("NewAccount", q =>
		{
			if (m_mapAcc.ContainsKey(q.Text("Account"))) return 1;
			Account(q, q.Text("Account")).Pw = q.Text("Password");
			return LoginReply(q, q.Text("Account"));
		});
		On("Login", q => !m_mapAcc.TryGetValue(q.Text("Account"), out Acc a) ? 2 : a.Pw != q.Text("Password") ? 1 : LoginReply(q, q.Text("Account")));
		On("GoogleLogin KakaoLogin GuestLogin", q => { Account(q, q.Text("Account")); return LoginReply(q, q.Text("Account")); });
		On("GuestChangeGoogleLogin GuestChangeKakaoLogin", q =>
		{
			string id = q.Text(q.Name.Contains("Google") ? "GoogleAccount" : "KakaoAccount");
			Acc a = Account(q, id);
			if (a.Club == 0 && m_mapAcc.TryGetValue(q.Text("GuestAccount"), out Acc g))
			{
				a.Club = g.Club;
				m_mapAcc.Remove(q.Text("GuestAccount"));
			}
			return LoginReply(q, id);
		});
		On("DuplicateClubName", q => { q.Param = ClubByName(q.Text("ClubName")) != null ? 1 : 0; return 0; });
		On("CreateClub", q =>
		{
			if (ClubByName(q.Text("ClubName")) != null) return 1;
			Acc a = Account(q, q.Text("Account"));
			Club c = NewClub(q.Text("ClubName"), a.Nation, q.Number("DeckSet"));
			a.Club = c.Id;
			return q.Put("CreateClub", new[] { q.Text("Account"), c.Id.ToString(), c.Name, c.Record[(int)CI.CreateTime] });
		});
		On("MyClubTotalData", q =>
		{
			Club c = q.Club;
			m_mapKey[c.Key = Guid.NewGuid().ToString("N")] = c.Id;
			int day = (int)(DateTime.Now - DateTime.UnixEpoch).TotalDays, reward = c["Day"] != day ? 1 : 0;
			if (reward == 1)
			{
				c["DailyCount"] = c["Day"] == day - 1 && c["DailyCount"] < Math.Max(1, m_listDaily.Count) ? c["DailyCount"] + 1 : 1;
				c["Day"] = day;
				foreach (string k in c.Counters.Keys.Where(k => k.StartsWith("D:")).ToList()) c.Counters.Remove(k);
				Row d = Row(m_listDaily, "iID", c["DailyCount"]);
				if (d != null) Mail(c, "Daily", "100", Field(d, "iReward"), Field(d, "iCount"));
			}
			q["Daily"] = new[] { c["DailyCount"].ToString(), reward.ToString(), "0", c.Key };
			return q.Put("PriceInfo", PRICE);
		});
		On("PriceInfo", q => q.Put("PriceInfo", PRICE));
		On("MyClubAlarm UpdateMyClubAlarm", q =>
		{
			Club c = q.Club;
			string[] a = Record<eILSMSGMyClubAlarm>("Tutorial", MissionRows(0).Count(r => c["T" + Field(r, "iID")] == 0), "Mail", c.Mails.Count, "Memo", Flag(c.Memos.Count(m => m[4] == "0")),
				"Friend", c.Friends.Values.Count(v => v == 30), "Mission", Missions(c).Count(m => m[1] == "1" && m[2] == "0"),
				"WorldRankingNewSeason", c["S:WR"], "DreamLeagueNewSeason", c["S:DS"], "ChallengeNewSeason", c["S:CH"], "Review", c["S:RV"]);
			// An alarm the client cleared stays off until its count grows past the one it was cleared at; a cancelled review is only zeroed, so the next season's end asks again.
			if (q.Name == "UpdateMyClubAlarm") { if (q.Number("UpdateAlarmType") == (int)eILSMSGMyClubAlarm.Review) c["S:RV"] = 0; else c["Alarm" + q.Number("UpdateAlarmType")] = int.Parse(a[q.Number("UpdateAlarmType")]); return 0; }
			for (int i = 0; i < a.Length; i++) { int n = int.Parse(a[i]) - (c["Alarm" + i] = Math.Min(c["Alarm" + i], int.Parse(a[i]))); a[i] = (i == 0 ? n : Flag(n)).ToString(); }
			return q.Put("MyClubAlarm", a);
		});
		On("SaveSquad", q =>
		{
			Club c = q.Club;
			List<string> ids = Enumerable.Range(0, q.Number("SquadCount")).Select(i => q.Text("PlayerID" + i)).ToList();
			if (c.Players.Any(r => ids.Contains(r[0]) && Column(r, PL.Formation) == 999)) return 1;
			foreach (string[] r in c.Players) if (Column(r, PL.Formation) < 999) Set(r, PL.Formation, 1000);
			for (int i = 0; i < ids.Count; i++) if (c.Player(int.Parse(ids[i])) is string[] r) Set(r, PL.Formation, q.Text("PlayerFormation" + i));
			c[CI.TeamInstructionAttack] = q.Number("TeamInstuctionAttack");
			c[CI.TeamInstructionDefense] = q.Number("TeamInstuctionDefense");
			string[] roles = { "Captain", "Targeter", "PlayMaker", "ThrowerLeft", "ThrowerRight", "FreeKickerLeft", "FreeKickerRight", "CornerKickerLeft", "CornerKickerRight" };
			for (int i = 0; i < roles.Length; i++) c.Record[(int)CI.Captain + i] = q.Text(roles[i] + "ID");
			return 0;
		});
		On("RegisterCaptain", q => { q.Club[CI.Captain] = q.Number("PlayerID"); return 0; });
		On("ClubIntroduce", q => { q.Club.Record[(int)CI.ClubIntroduce] = q.Text("ClubIntroduce"); return 0; });
		On("ChangeEmblem", q => { q.Club[CI.TeamEmblem] = q.Number("Emblem"); return 0; });
		On("ChangeUniform", q => { q.Club[CI.TeamUniform] = q.Number("Uniform"); return 0; });
		On("ChangeClubName", q =>
		{
			Club c = q.Club;
			if (ClubByName(q.Text("ChangeClubName")) != null) return 1;
			c.Record[(int)CI.Name] = q.Text("ChangeClubName");
			c[CI.ChangeClubName] = 0;
			foreach (string[] r in c.Players) r[(int)PL.ClubName] = c.Name;
			return 0;
		});
		On("UpgradeSocial", q =>
		{
			Club c = q.Club;
			int s = q.Number("SocialType") - 1;
			if (c[CI.SocialSponserSuccess + 3 * s] == 1) return c[CI.SocialSponserCool + 3 * s] == 0 ? 1 : 2;
			Row r = Row(m_listSocial, "iLevel", c[CI.SocialSponser + 3 * s] + 1);
			if (!Pay(c, CI.SP, r != null ? Field(r, "iCommission") : Price(eILSMSGPriceChangeInfo.SocialUpgradeSP))) return 3;
			c[CI.SocialSponserSuccess + 3 * s] = 1;
			c["Social" + s] = Now + (r != null ? Field(r, "iSecond") : 600);
			return 0;
		});
		On("UpgradeSocialComplete", q =>
		{
			Club c = q.Club;
			int s = q.Number("SocialType") - 1;
			if (c[CI.SocialSponserSuccess + 3 * s] == 0) return 2;
			if (c[CI.SocialSponserCool + 3 * s] > 0) return 1;
			c[CI.SocialSponserSuccess + 3 * s] = 0;
			c[CI.SocialSponser + 3 * s]++;
			return 0;
		});
		On("UsingMatchPoints UsingConditions", q =>
		{
			Club c = q.Club;
			CI pt = q.Name == "UsingMatchPoints" ? CI.MatchPoint : CI.ConditionPoint;
			if (c[pt + 2] > 0) { c[pt + 2]--; c[pt] = 100; }
			return 0;
		});
		On("NoMannerReport", q => { if (m_mapClub.TryGetValue(q.Number("NoMannerClubID"), out Club o)) { o[CI.MannerPoint] = Math.Max(0, o[CI.MannerPoint] - 1); o["Manner"] = 1; } return 0; });
		On("DeleteAccount", q =>
		{
			if (q.Club[CI.AssociationID] != 0) return 1;
			m_mapClub.Remove(q.Club.Id);
			foreach (Acc a in m_mapAcc.Values.Where(a => a.Club == q.Club.Id)) a.Club = 0;
			return 0;
		});
		On("AdvertisementList", q => q.Put("AdvertisementList", Ads(q.Club)));
		On("AdvertisementReward", q =>
		{
			Club c = q.Club;
			if (c["D:AdCool"] > Now) return 1;
			if (c["D:Ad"] >= 5) return 2;
			c["D:Ad"]++;
			c["D:AdCool"] = Now + 600;
			return q.Put("ReceiveItemList", new Rows { Give(c, CI.SP, 500) });
		});
		// The collection book: "BK<base>" places filled of a base licence, "BK<base>_<i>" the licence registered in place i.
		On("CollectionInfo", q => q.Put("CollectionList", m_listPlayer.Where(r => Field(r, "iPosition") == q.Number("PlayerPosition")).Select(r => new[] { r["iID"], q.Club["BK" + r["iID"]].ToString() }).ToList()));
		On("CollectionPlayerList", q =>
		{
			string b = q.Text("PlayerLicenseBaseID");
			return q.Put("CollectionPlayerList", new Rows { new[] { b }.Concat(Enumerable.Range(0, 10).Select(i => q.Club["BK" + b + "_" + i].ToString())).ToArray() });
		});
		On("CollectionPlayerRegister", q =>
		{
			string[] p = q.Club.Player(q.Number("PlayerID"));
			string b = q.Text("PlayerLicenseBaseID");
			// Only a reserve card of the book's licence fits; CollectionPlayerRegister names no failure, so a refusal is the protocol's negative answer.
			if (!Reserve(p) || Column(p, PL.License) % 10000 != q.Number("PlayerLicenseBaseID") || q.Club["BK" + b] >= 10) return -1000000;
			q.Club["BK" + b + "_" + q.Club["BK" + b]] = Column(p, PL.License);
			q.Param = ++q.Club["BK" + b];
			return 0;
		});
	}

	static int Flag(int n) { return n > 0 ? 1 : 0; }

	// The reward ad (type 0), and the day's free card and free equipment that ad types 1 and 2 buy.
	static Rows Ads(Club c) { return new Rows { Record<eILSMSGAdvertisement>("CoolTime", Left(c["D:AdCool"]), "PlayCount", c["D:Ad"], "PlayLimitCount", 5),
		Record<eILSMSGAdvertisement>("Type", 1, "PlayCount", c["D:Free10004"], "PlayLimitCount", 1), Record<eILSMSGAdvertisement>("Type", 2, "PlayCount", c["D:Free10005"], "PlayLimitCount", 1) }; }

	Club ClubByName(string name) { return Clubs.FirstOrDefault(c => c.Name == name); }

	static bool Pay(Club c, CI f, int n)
	{
		if (c[f] < n) return false;
		c[f] -= n;
		return true;
	}
}
