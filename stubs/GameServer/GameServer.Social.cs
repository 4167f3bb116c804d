// The game's server stand-in (not the real server: no database, no balancing): mail, memos, friends, chat, missions.
public partial class GameServer
{
	Rows m_listChat = new Rows();

	static int MissionKind(int id) { return id / 1000 == 5 ? 0 : id / 1000 == 1 ? 1 : 2; }

	List<Row> MissionRows(int kind) { return m_listMission.Where(r => MissionKind(N(r, "iID")) == kind).ToList(); }

	// Rows of one kind: 0 tutorial [ID, Clear, Complete], 1 daily [ID, Count, Complete], 2 achievement chains [MaxID, Count, CompleteID].
	Rows MissionList(Club c, int kind)
	{
		if (kind == 2)
			return MissionRows(2).GroupBy(r => N(r, "iID") / 100).Select(g => new[] { g.Max(r => N(r, "iID")).ToString(), c["A" + g.Key].ToString(), c["AC" + g.Key].ToString() }).ToList();
		return MissionRows(kind).Select(r => N(r, "iID")).Select(id => kind == 0 ? new[] { id.ToString(), Flag(c["T" + id]).ToString(), (c["T" + id] / 2).ToString() }
			: new[] { id.ToString(), c["D:M" + id].ToString(), c["D:K" + id].ToString() }).ToList();
	}

	// Every mission as [ID, ready to claim, claimed], for the alarm.
	IEnumerable<string[]> Missions(Club c)
	{
		foreach (Row r in m_listMission)
		{
			int id = N(r, "iID"), k = MissionKind(id), g = id / 100;
			bool done = k == 0 ? c["T" + id] == 2 : k == 1 ? c["D:K" + id] == 1 : c["AC" + g] >= id;
			bool ready = k == 0 ? c["T" + id] >= 1 : k == 1 ? c["D:M" + id] >= N(r, "iCount") : c["AC" + g] == id - 1 || (c["AC" + g] == 0 && id % 100 == 0) ? c["A" + g] >= N(r, "iCount") : false;
			yield return new[] { id.ToString(), Flag(ready ? 1 : 0).ToString(), Flag(done ? 1 : 0).ToString() };
		}
	}

	// One more for the daily missions and achievement chains that ask for one of these (their text keys).
	void Count(Club c, params string[] ask)
	{
		List<Row> l = m_listMission.Where(r => ask.Contains(r["szDesc1"])).ToList();
		foreach (Row r in l.Where(r => MissionKind(N(r, "iID")) == 1)) c["D:M" + N(r, "iID")]++;
		foreach (int g in l.Where(r => MissionKind(N(r, "iID")) == 2).Select(r => N(r, "iID") / 100).Distinct()) c["A" + g]++;
	}

	int MissionReward(Q q, int id)
	{
		Row r = Row(m_listMission, "iID", id);
		Mail(q.C, "System", id / 1000 == 5 ? "101" : "100", N(r, "iReward"), N(r, "iRewardCount"));
		return 0;
	}

	string[] FriendRow(Club me, Club o)
	{
		return R<eILSMSGFriend>(Who(o, "Club", "WorldRankingPoint", o[CI.WorldRankingPoint], "State", me.fr.TryGetValue(o.Id, out int s) ? s : 0, "RequestTime", DateTimeOffset.FromUnixTimeSeconds(me["FR" + o.Id]).LocalDateTime.ToString("yyyy-MM-dd HH:mm"), "Match", me["D:FM" + o.Id] == 0 ? 1 : 0,
			"Trophy", 1 - me["D:FT" + o.Id], "Win", me["FW" + o.Id], "Draw", me["FD" + o.Id], "Lose", me["FL" + o.Id]));
	}

	int Friends(Q q, IEnumerable<Club> l)
	{
		return q.Put("FriendList", l.Where(o => o != q.C).Select(o => FriendRow(q.C, o)).ToList());
	}

	IEnumerable<Club> ByState(Club c, int s) { return c.fr.Where(e => e.Value == s && m_mapClub.ContainsKey(e.Key)).Select(e => m_mapClub[e.Key]); }

	void Link(Club a, Club b, int sa, int sb)
	{
		if (sa == 0) { a.fr.Remove(b.Id); b.fr.Remove(a.Id); return; }
		a.fr[b.Id] = sa;
		b.fr[a.Id] = sb;
	}

	void RegisterSocial()
	{
		On("MailList", q =>
		{
			q.C.mail.RemoveAll(m => int.Parse(m[7]) < Now);
			IEnumerable<string[]> l = q.C.mail.Select(m => m.Take(7).Append((int.Parse(m[7]) - Now).ToString()).ToArray());
			return q.Put("MailList", (q.I("Reverse") == 1 ? l.Reverse() : l).ToList());
		});
		On("ReceiveMail", q =>
		{
			Club c = q.C;
			string[] m = c.mail.Find(r => r[0] == q.S("MailID"));
			if (m == null || int.Parse(m[7]) < Now) return 1;
			string t = Item(int.Parse(m[4]))?["szKeyType"] ?? "";
			if (t.Contains("card") && c.p.Count >= c[CI.PlayerCardMaxCount]) return 101;
			if (t.Contains("equip") && c.cab.Count >= c[CI.CabinetMaxCount]) return 201;
			c.mail.Remove(m);
			bool parcel = m_mapParcel.Remove(int.Parse(m[0]), out string[] card);
			if (parcel)
			{
				c.p.Add(card);
				card[1] = c.Id.ToString();
				card[2] = c.Name;
				q["ReceiveItemList"] = new Rows { Received(0, 1, 1, int.Parse(card[0]), int.Parse(card[3]), int.Parse(card[5])) };
			}
			// The client reads a card or equipment (types 1, 4, 11, 12, 13) as item 0 and shows its popup.
			else q["ReceiveItemList"] = Give(c, int.Parse(m[4]), int.Parse(m[5])).Select(r => new[] { "1", "4", "11", "12", "13" }.Contains(r[1]) ? r.Skip(1).Prepend("0").ToArray() : r).ToList();
			q.P = parcel || t.Contains("card") ? 1 : 0;
			return 0;
		});
		On("DeleteMail", q => { q.C.mail.RemoveAll(r => r[0] == q.S("MailID")); return 0; });
		On("MemoList", q => q.Put("MemoList", q.C.memo.Select(m => new[] { m[0], m[1], m[2], m[5] }).ToList()));
		On("SendMemo", q =>
		{
			Club o = ClubByName(q.S("ReceiveClubName"));
			if (o == null) return 1;
			o.memo.Add(new[] { (++m_iSeq).ToString(), q.C.Id.ToString(), q.C.Name, q.S("Text"), "0", Stamp });
			return 0;
		});
		On("ReadMemo", q =>
		{
			string[] m = q.C.memo.Find(r => r[0] == q.S("MemoID"));
			if (m == null) return 1;
			m[4] = "1";
			return q.Put("MemoDetail", m.Take(4).ToArray());
		});
		On("DeleteMemo", q => { q.C.memo.RemoveAll(r => r[0] == q.S("MemoID")); return 0; });

		On("FriendList", q => Friends(q, ByState(q.C, 10)));
		On("FriendRequestList", q => Friends(q, ByState(q.C, 20)));
		On("FriendReceiveList", q => Friends(q, ByState(q.C, 30)));
		On("FriendSearch", q => q.S("SearchClubName").Trim() == "" ? 1 : Friends(q, Clubs.Where(o => o.Name.Contains(q.S("SearchClubName")))));
		On("FriendRecommend", q => Friends(q, Clubs.Where(o => !q.C.fr.ContainsKey(o.Id)).Take(10)));
		On("FriendAdd FriendCancel FriendDelete FriendAccept FriendReject", q =>
		{
			Club c = q.C;
			if (!m_mapClub.TryGetValue(q.I(q.Name.Substring(6) + "ClubID"), out Club o)) return 1;
			int s = c.fr.TryGetValue(o.Id, out int v) ? v : 0, full = 30;
			switch (q.Name)
			{
				case "FriendAdd":
					if (s != 0 || o == c) return 1;
					if (ByState(o, 30).Count() >= full) return 2;
					if (ByState(c, 10).Count() >= full) return 3;
					Link(c, o, 20, 30);
					o["FR" + c.Id] = Now;
					break;
				case "FriendDelete":
					if (s != 10) return 2;
					if (c["D:FDel"]++ >= 5) return 1;
					Link(c, o, 0, 0);
					break;
				case "FriendAccept":
					if (s != 30) return 1;
					if (ByState(c, 10).Count() >= full) return 2;
					if (ByState(o, 10).Count() >= full) return 3;
					Link(c, o, 10, 10);
					break;
				default:
					if (s != (q.Name == "FriendCancel" ? 20 : 30)) return 1;
					Link(c, o, 0, 0);
					break;
			}
			return 0;
		});
		On("FriendTrophy", q =>
		{
			if (q.C["D:FT" + q.I("TrophyClubID")] == 1 || !m_mapClub.TryGetValue(q.I("TrophyClubID"), out Club o)) return 1;
			q.C["D:FT" + o.Id] = 1;
			o[CI.TP]++;
			o[CI.AchieveTP]++;
			Count(q.C, "m1004");
			return 0;
		});
		On("FriendMatch", q =>
		{
			if (!q.C.fr.TryGetValue(q.I("MatchClubID"), out int s) || s != 10) return 1;
			if (q.C["D:FM" + q.I("MatchClubID")] >= 5) return 2;
			return Opponent(q, m_mapClub[q.I("MatchClubID")]);
		});

		On("FriendInvitation", q => { q.C[CI.FriendInvite]++; Mail(q.C, "System", "110", 5, 1); return 0; });
		On("SendChat", q =>
		{
			Club c = q.C, o = null;
			if (c["ChatBlock"] > Now) { q.P = c["ChatBlock"] - Now; return 2; }
			int type = q.I("ChatType");
			if (type == 1 && (o = ClubByName(q.S("ReceiveUserName"))) == null) return 1;
			m_listChat.Add(R<eILSMSGChat>("ChatID", ++m_iSeq, "ChannelID", q.I("ChannelID"), "ChatType", type, "SendClubID", c.Id, "SendClubName", c.Name, "SendClubNation", c.Nation,
				"SendClubBadge", q.S("SendClubBadge"), "ReceiveClubID", o?.Id ?? 0, "ReceiveClubName", o?.Name ?? "", "ReceiveAssociationID", c[CI.AssociationID],
				"ReceiveAssociationName", c.c[(int)CI.AssociationName], "ChatMsg", q.S("ChatMsg")));
			return 0;
		});
		On("ChatList", q =>
		{
			Club c = q.C;
			int prev = q.I("PrevChatID");
			// The manager's notice (eChattingType.Manager, 1) once the club's manner point was lowered.
			q["ChatInfo"] = new[] { c["Manner"].ToString() };
			c["Manner"] = 0;
			q["ChatList"] = m_listChat.Where(m => int.Parse(m[0]) > prev && (m[2] == "1" ? m[3] == c.c[0] || m[7] == c.c[0] : m[2] == "2" ? m[9] == c.c[(int)CI.AssociationID] && m[9] != "0" : m[1] == q.S("ChannelID")))
				.TakeLast(30).ToList();
			q.P = 0;
			return 0;
		});
		On("ChatBlock", q => { if (m_mapClub.TryGetValue(q.I("ChatBlockClubID"), out Club o)) o["ChatBlock"] = Now + 3600 * q.I("ChatBlockTime"); return 0; });
		On("ChatClubInfo", q =>
		{
			Club o = q.I("ChatClubID") != 0 && m_mapClub.TryGetValue(q.I("ChatClubID"), out Club x) ? x : ClubByName(q.S("ChatClubName"));
			if (o == null) return 1;
			return q.Put("ChatClubInfo", R<eILSMSGChatClubInfo>(Map<CI>(o.c).Concat(new object[] { "Emblem", o[CI.TeamEmblem], "WorldRankingRank", Rank(o), "DreamLeagueGroupID", DSGroup(o), "DreamLeagueRank", DSRank(o) }).ToArray()));
		});

		On("MyMissionList", q =>
		{
			q["MissionTutorialList"] = MissionList(q.C, 0);
			q["MissionDailyList"] = MissionList(q.C, 1);
			return q.Put("MissionList", MissionList(q.C, 2));
		});
		On("MissionTutorialList", q => q.Put("MissionTutorialList", MissionList(q.C, 0)));
		On("MissionDailyList", q => q.Put("MissionDailyList", MissionList(q.C, 1)));
		On("MissionList", q => q.Put("MissionList", MissionList(q.C, 2)));
		On("MissionTutorialClear", q =>
		{
			int id = q.I("MissionTutorialClearID");
			if (q.C["T" + id] > 0) return 1;
			q.C["T" + id] = 1;
			return q.Put("MissionTutorialList", MissionList(q.C, 0));
		});
		On("MissionTutorialComplete", q =>
		{
			int id = q.I("MissionTutorialCompleteID");
			if (q.C["T" + id] == 0) return 1;
			if (q.C["T" + id] == 2) return 2;
			q.C["T" + id] = 2;
			return MissionReward(q, id);
		});
		On("MissionDailyComplete", q =>
		{
			int id = q.I("MissionDailyCompleteID");
			if (q.C["D:K" + id] == 1) return 1;
			if (q.C["D:M" + id] < N(m_listMission.Find(r => N(r, "iID") == id), "iCount")) return 2;
			q.C["D:K" + id] = 1;
			return MissionReward(q, id);
		});
		On("MissionComplete", q =>
		{
			int id = q.I("MissionCompleteID");
			string[] m = Missions(q.C).FirstOrDefault(r => r[0] == id.ToString());
			if (m == null || m[2] == "1") return 1;
			if (m[1] == "0") return 2;
			q.C["AC" + id / 100] = id;
			return MissionReward(q, id);
		});
	}
}
