// The game's server stand-in (not the real server: no database, no balancing): associations and the auction house.
using AI = eILSMSGAssociationInfo;
using AR = eILSMSGAuctionRegister;

public partial class GameServer
{
	// An association: its info record, and its members' contribution by club id.
	class Asc { public string[] info; public Dictionary<int, int> members = new Dictionary<int, int>(); }

	Dictionary<int, Asc> m_mapAsc = new Dictionary<int, Asc>();
	Rows m_listAuction = new Rows(), m_listTender = new Rows();
	Dictionary<int, string[]> m_mapAuctionCard = new Dictionary<int, string[]>(), m_mapParcel = new Dictionary<int, string[]>();

	int MailItem(string type) { return Field(m_listItem.Find(r => r["szKeyType"] == type), "iID"); }

	Asc MyAsc(Club c) { return m_mapAsc.TryGetValue(c[CI.AssociationID], out Asc a) ? a : null; }

	static int Role(Asc a, Club c) { return a.info[(int)AI.LeaderClubID] == c.Record[0] ? 2 : a.info[(int)AI.SubLeaderClubID] == c.Record[0] ? 1 : 0; }

	int Limit(Asc a) { return Field(Row(m_listAscLevel, "iLevel", Column(a.info, AI.Level)), "iLimitMember"); }

	void Join(Asc a, Club c)
	{
		a.members[c.Id] = 0;
		c[CI.AssociationID] = Column(a.info, AI.ID);
		c.Record[(int)CI.AssociationName] = a.info[(int)AI.Name];
		c.Record[(int)CI.AssociationEmblem] = a.info[(int)AI.Emblem];
	}

	void Leave(Asc a, Club c)
	{
		a.members.Remove(c.Id);
		c[CI.AssociationID] = c[CI.AssociationEmblem] = 0;
		c.Record[(int)CI.AssociationName] = "";
		if (Role(a, c) == 1) Lead(a, null, AI.SubLeaderClubID);
		if (Role(a, c) == 2) Lead(a, a.members.Count > 0 ? m_mapClub[a.members.Keys.First()] : null, AI.LeaderClubID);
		if (a.members.Count == 0) m_mapAsc.Remove(Column(a.info, AI.ID));
	}

	static void Lead(Asc a, Club c, AI f)
	{
		object[] v = { c?.Id ?? 0, c?.Name ?? "", c?.Nation ?? "", c?[CI.Level] ?? 0, c?[CI.TeamEmblem] ?? 0 };
		for (int i = 0; i < 5; i++) Set(a.info, f + i, v[i]);
	}

	// The info record as sent, building buff times as seconds left.
	string[] AscRow(Asc a) { Set(a.info, AI.MemberCount, a.members.Count); return a.info.Select((v, i) => i > (int)AI.FootballStadium && i < (int)AI.MemberCount && i % 2 == 0 ? Left(int.Parse(v)).ToString() : v).ToArray(); }

	// Gate of the association edits: 1 not in one, 2 not its leader (or, where sub = true, sub-leader).
	static int Gate(Asc a, Club c, bool sub = false) { return a == null ? 1 : Role(a, c) < (sub ? 1 : 2) ? 2 : 0; }

	// A handler of the club's own association, run once its Gate passes.
	Func<Request, int> Led(Func<Request, Asc, int> h, bool sub = false) { return q => { Asc a = MyAsc(q.Club); int g = Gate(a, q.Club, sub); return g != 0 ? g : h(q, a); }; }

	bool Spend(Asc a, int n)
	{
		if (Column(a.info, AI.Contribution) < n) return false;
		Set(a.info, AI.Contribution, Column(a.info, AI.Contribution) - n);
		return true;
	}

	void Close()
	{
		foreach (string[] a in m_listAuction.Where(a => Column(a, AR.CloseTime) <= Now && a[16] == "0"))
		{
			a[16] = "1";
			string[] t = m_listTender.LastOrDefault(r => r[1] == a[0]), card = m_mapAuctionCard[int.Parse(a[0])];
			if (!m_mapClub.TryGetValue(int.Parse(t?[2] ?? a[1]), out Club to)) continue;
			Mail(to, a[2], "110", MailItem("Auction_Mail"), 1, Column(card, eILSMSGPlayer.License));
			m_mapParcel[m_iSeq] = card;
			if (t != null && m_mapClub.TryGetValue(int.Parse(a[1]), out Club seller)) seller[CI.SP] += int.Parse(t[7]);
		}
	}

	void RegisterAssociation()
	{
		On("AssociationInfo", q =>
		{
			Asc a = MyAsc(q.Club);
			q["AssociationInfoList"] = a == null ? new Rows() : new Rows { AscRow(a) };
			// The asking club's own row first: the client reads it as its own.
			return q.Put("AssociationMemberList", a == null ? new Rows() : a.members.Keys.OrderBy(k => k != q.Club.Id).Select(k => m_mapClub[k]).Select(o => Record<eILSMSGAssociationMember>(Who(o, "Club", "Leader", Flag(Role(a, o) / 2),
				"SubLeader", Role(a, o) % 2, "Contribution", a.members[o.Id], "Attendance", 1 - o["D:Att"], "Donation", 1 - o["D:Don"]))).ToList());
		});
		On("AssociationMemberList", q => MyAsc(q.Club) == null ? 1 : m_mapHandler["AssociationInfo"](q));
		On("AssociationSearchList", q => q.Put("AssociationInfoList", m_mapAsc.Values.Where(a => a.info[1].Contains(q.Text("SearchAssociationName"))).Select(AscRow).ToList()));
		On("AssociationFound", q =>
		{
			Club c = q.Club;
			if (MyAsc(c) != null) return 1;
			if (m_mapAsc.Values.Any(a => a.info[1] == q.Text("AssociationName"))) return 4;
			if (!Pay(c, CI.SP, 3000)) return 3;
			Asc n = new Asc { info = Record<AI>("ID", ++m_iSeq, "Name", q.Text("AssociationName"), "FounderName", c.Name, "CreateTime", DateTime.Now.ToString("yyyy-MM-dd"), "Notice", "", "Introduce", "", "Level", 1, "Emblem", "") };
			Lead(n, c, AI.LeaderClubID);
			m_mapAsc[m_iSeq] = n;
			Join(n, c);
			return 0;
		});
		On("AssociationClose", Led((q, a) =>
		{
			foreach (Club o in a.members.Keys.Select(k => m_mapClub[k]).ToList()) { Leave(a, o); Mail(o, a.info[1], "203", MailItem("Association_Mail"), 1); }
			m_mapAsc.Remove(Column(a.info, AI.ID));
			return 0;
		}));
		On("AssociationInvite", q =>
		{
			Asc a = MyAsc(q.Club);
			Club o = ClubByName(q.Text("InviteClubName"));
			if (o == null) return 1;
			if (a == null) return 2;
			if (Role(a, q.Club) == 0) return 3;
			if (a.members.Count >= Limit(a)) return 4;
			if (o[CI.AssociationID] != 0) return 5;
			Mail(o, a.info[1], "201", MailItem("Association_Mail"), 1, Column(a.info, AI.ID));
			return 0;
		});
		On("AssociationJoin", q =>
		{
			if (MyAsc(q.Club) != null) return 2;
			if (!m_mapAsc.TryGetValue(q.Number("JoinAssociationID"), out Asc a)) return 3;
			if (a.members.Count >= Limit(a)) return 4;
			Mail(m_mapClub[Column(a.info, AI.LeaderClubID)], q.Club.Name, "204", MailItem("Association_Mail"), 1, q.Club.Id);
			return 0;
		});
		On("AssociationJoinAccept AssociationInviteAccept", q =>
		{
			bool invite = q.Name == "AssociationInviteAccept";
			Asc a = invite ? (m_mapAsc.TryGetValue(q.Number("InviteAssociationID"), out Asc x) ? x : null) : MyAsc(q.Club);
			Club o = invite ? q.Club : m_mapClub.GetValueOrDefault(q.Number("JoinClubID"));
			if (invite && o[CI.AssociationID] != 0) return 1;
			int g = invite ? (a == null ? 2 : 0) : Gate(a, q.Club);
			if (g != 0) return g;
			if (a.members.Count >= Limit(a)) return 3;
			if (o == null || o[CI.AssociationID] != 0) return 4;
			Join(a, o);
			return 0;
		});
		On("AssociationExpulsion AssociationLeaderChange AssociationSubLeaderChange", Led((q, a) =>
		{
			int id = q.Number(q.Name == "AssociationExpulsion" ? "ExpulsionClubID" : "ChangeClubID");
			if (!a.members.ContainsKey(id) || id == q.Club.Id) return 3;
			Club o = m_mapClub[id];
			if (q.Name == "AssociationExpulsion") { Leave(a, o); Mail(o, a.info[1], "202", MailItem("Association_Mail"), 1); }
			else if (q.Name == "AssociationLeaderChange") { if (Role(a, o) == 1) Lead(a, null, AI.SubLeaderClubID); Lead(a, o, AI.LeaderClubID); }
			else Lead(a, o, AI.SubLeaderClubID);
			return 0;
		}));
		On("AssociationLevelUp AssociationNameChange AssociationNoticeChange AssociationIntroduceChange AssociationEmblemChange", Led((q, a) =>
		{
			switch (q.Name)
			{
				case "AssociationLevelUp":
					if (!Spend(a, 1000 * Column(a.info, AI.Level))) return 3;
					Set(a.info, AI.Level, Column(a.info, AI.Level) + 1);
					break;
				case "AssociationNameChange":
					if (m_mapAsc.Values.Any(x => x.info[1] == q.Text("ChangeAssociationName"))) return 3;
					if (!Spend(a, 500)) return 4;
					a.info[1] = q.Text("ChangeAssociationName");
					break;
				default:
					string f = q.Name.Substring(11, q.Name.Length - 17);
					a.info[(int)Enum.Parse<AI>(f)] = q.Text("ChangeAssociation" + f);
					break;
			}
			foreach (Club o in a.members.Keys.Select(k => m_mapClub[k])) { o.Record[(int)CI.AssociationName] = a.info[1]; o.Record[(int)CI.AssociationEmblem] = a.info[(int)AI.Emblem]; }
			return 0;
		}));
		On("AssociationLeave", q => { if (MyAsc(q.Club) is not Asc a) return 1; Leave(a, q.Club); return 0; });
		On("AssociationDonation AssociationAttendance", q =>
		{
			Asc a = MyAsc(q.Club);
			string k = q.Name == "AssociationDonation" ? "D:Don" : "D:Att";
			int type = Math.Max(1, q.Number("AssociationDonationType")), gain = k == "D:Att" ? 10 : 100 * type;
			if (a == null) return 1;
			if (q.Club[k] > 0) return 2;
			if (k == "D:Don" && !Pay(q.Club, CI.SP, 1000 * type)) return 3;
			q.Club[k] = 1;
			a.members[q.Club.Id] += gain;
			Set(a.info, AI.Contribution, Column(a.info, AI.Contribution) + gain);
			return 0;
		});
		On("AssociationBuildingInfo", q =>
		{
			Asc a = MyAsc(q.Club);
			q.Param = Flag(q.Club.Mails.Count(m => m[3] == "201"));
			if (a == null) return 1;
			string[] r = AscRow(a);
			return q.Put("AssociationBuildingInfo", new[] { r[0], r[1], r[(int)AI.Contribution] }.Concat(r.Skip((int)AI.FootballStadium).Take(10)).ToArray());
		});
		On("AssociationBuildingUpgrade AssociationBuildingBuff", Led((q, a) =>
		{
			int f = (int)AI.FootballStadium + 2 * (q.Number("BuildingType") - 1);
			bool up = q.Name == "AssociationBuildingUpgrade";
			if (up ? int.Parse(a.info[f]) >= 60 : int.Parse(a.info[f + 1]) > Now) return 3;
			if (!Spend(a, up ? 500 * (int.Parse(a.info[f]) + 1) : 100 * (q.Number("BuildingBuffHourType") + 1))) return 4;
			if (up) a.info[f] = (int.Parse(a.info[f]) + 1).ToString();
			else a.info[f + 1] = (Now + 3600 * new[] { 6, 12, 24, 36, 48 }[q.Number("BuildingBuffHourType")]).ToString();
			return 0;
		}, true));
		// The shop's items (AssociationShop table), paid with the member's own contribution.
		On("AssociationShopList", q => q.Put("ShopList", m_listAscShop.Select(r => Record<eILSMSGShop>("ItemID", r["iID"], "Price", r["iPrice"])).ToList()));
		On("AssociationBuyItem", q =>
		{
			Asc a = MyAsc(q.Club);
			int price = Field(Row(m_listAscShop, "iID", q.Number("ItemID")), "iPrice");
			if (a == null) return 1;
			if (a.members[q.Club.Id] < price) return 2;
			a.members[q.Club.Id] -= price;
			Give(q.Club, q.Number("ItemID"), 1).ToList();
			return 0;
		});

		On("AuctionInfo", q => { Close(); return q.Put("AuctionRegisterList", m_listAuction.Where(a => a[16] == "0").Select(Shown).ToList()); });
		On("AuctionRegisterList", q =>
		{
			Close();
			return q.Put("AuctionRegisterList", m_listAuction.Where(a => a[1] == q.Club.Record[0] && a[16] == "0").Skip(10 * (q.Number("Page") - 1)).Take(10).Select(Shown).ToList());
		});
		On("AuctionCloseList", q =>
		{
			Close();
			return q.Put("AuctionCloseList", m_listAuction.Where(a => a[16] == "1" && (q.Number("Type") == 0 ? a[1] == q.Club.Record[0] : m_listTender.Any(t => t[1] == a[0] && t[2] == q.Club.Record[0]))).Select(Shown).ToList());
		});
		On("AuctionRegister", q =>
		{
			string[] p = q.Club.Player(q.Number("PlayerID"));
			if (!Reserve(p) || !Pay(q.Club, CI.SP, 100)) return 1;
			q.Club.Players.Remove(p);
			m_listAuction.Add(Record<AR>(Map<PL>(p).Concat(Who(q.Club, "Club", "ID", ++m_iSeq, "PlayerID", p[0], "Lowest", q.Number("Lowest"), "RegTime", Stamp,
				"CloseTime", Now + 3600 * new[] { 1, 6, 24 }[Math.Clamp(q.Number("CloseType"), 0, 2)])).ToArray()).Append("0").ToArray());
			m_mapAuctionCard[m_iSeq] = p;
			return 0;
		});
		On("AuctionRegisterCancel", q =>
		{
			string[] a = m_listAuction.Find(r => r[0] == q.Text("AuctionID") && r[1] == q.Club.Record[0] && r[16] == "0");
			if (a == null || m_listTender.Any(t => t[1] == a[0])) return 1;
			m_listAuction.Remove(a);
			q.Club.Players.Add(m_mapAuctionCard[int.Parse(a[0])]);
			return 0;
		});
		On("AuctionTender", q =>
		{
			Close();
			string[] a = m_listAuction.Find(r => r[0] == q.Text("AuctionID"));
			if (a == null || a[16] == "1") return 3;
			string[] top = m_listTender.LastOrDefault(t => t[1] == a[0]);
			int n = q.Number("Tender");
			if (n < Column(a, AR.Lowest) || top != null && n <= int.Parse(top[7])) return 1;
			if (!Pay(q.Club, CI.SP, n)) return 2;
			if (top != null && m_mapClub.TryGetValue(int.Parse(top[2]), out Club b)) b[CI.SP] += int.Parse(top[7]);
			m_listTender.Add(Record<eILSMSGAuctionTender>(Who(q.Club, "Club", "ID", ++m_iSeq, "AuctionID", a[0], "Tender", n, "RegTime", Stamp)));
			return 0;
		});
		On("AuctionTenderList", q => q.Put("AuctionTenderList", m_listTender.Where(t => t[1] == q.Text("AuctionID")).ToList()));
	}

	// An auction as sent: 16 fields, CloseTime as seconds left.
	static string[] Shown(string[] a) { string[] r = a.Take(16).ToArray(); Set(r, AR.CloseTime, Left(Column(a, AR.CloseTime))); return r; }
}
