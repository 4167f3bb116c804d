// The game's server stand-in (not the real server: no database, no balancing): shop, player cards, training camp, equipment, inventory.

public partial class GameServer
{
	/// <summary>
	/// Handlers registered by RegisterShop work on the requesting club's counters, player records
	/// and cabinet rows: purchases go through Buy and Pay, most card operations need a card that
	/// Reserve accepts (Formation 1000 or above) and answer through Cards, and both equipment
	/// upgrade handlers share Upgrade's level cap of 10 and its SP charge. The exchange market
	/// lives in the club's X0..X26 counters, which Market fills and returns. Training camp marks a
	/// card with Formation 999 and stores its end time and slot in the club's TC and TS counters,
	/// keyed by the card's first field; the completion handlers read both, set Formation back to
	/// 1000 and remove the TC entry.
	/// </summary>
	static readonly string[] PAY = { "FREE", "WON", "GP", "SP", "TP", "HP" };

	static bool Reserve(string[] r) { return r != null && Column(r, PL.Formation) >= 1000; }

	static int Cards(Request q, params string[][] l)
	{
		return q.Put("PlayerList", l.ToList());
	}

	// Pays for ItemCount of ItemID in the item's szKeyPay currency; 1 = not enough, 2 = the day's free one is taken.
	int Buy(Request q, Row it, int n)
	{
		string pay = it?["szKeyPay"];
		if (pay == "FREE") return q.Club["D:Free" + it["iID"]]++ > 0 ? 2 : 0;
		CI f = pay == "GP" ? CI.GP : pay == "TP" ? CI.TP : pay == "HP" ? CI.HP : CI.SP;
		return it == null || pay == "WON" || !Pay(q.Club, f, Field(it, "iPrice") * n) ? 1 : 0;
	}

	// Where socket SocketIndex of SocketType (0 equipment, 1 skill, 2 training) sits in a player record.
	static int Socket(Request q) { int i = q.Number("SocketIndex"); return new[] { 21 + 6 * i, 50 + 3 * i, 61 + 4 * i }[q.Number("SocketType")]; }

	int Upgrade(Request q, string[] e, int lv)
	{
		if (int.Parse(e[lv]) >= 10) return 1;
		bool sure = q.Number("UseEquipUpgrade") == 1 && q.Club["I103"] > 0;
		if (!Pay(q.Club, CI.SP, Price(eILSMSGPriceChangeInfo.CabinetUpgradeSP))) return 2;
		if (sure) q.Club["I103"]--;
		if (!sure && m_rnd.Next(100) >= Bonus(eILSBuffEventID.EquipUpgrade, 67)) { e[lv + 1] = (int.Parse(e[lv + 1]) + 1).ToString(); return 3; }
		e[lv] = (int.Parse(e[lv]) + 1).ToString();
		return 0;
	}

	// The exchange market, kept as its ExchangeInfo record in X0..X26: per slot the offered player, shuffle lock and exchanged flag,
	// then the slot picked (1-based), the card got and when the offer renews. New players go to the unlocked slots.
	int Market(Request q, bool renew)
	{
		Club c = q.Club;
		if (renew || c["X26"] <= Now && c["X25"] == 0)
			for (int i = 0; i < 8; i++)
				if (c["X" + (3 * i + 1)] == 0)
					c["X" + 3 * i] = Field(m_listPlayer[m_rnd.Next(m_listPlayer.Count)], "iID");
		if (c["X26"] <= Now) c["X26"] = Now + 3600;
		return q.Put("ExchangeInfo", Enumerable.Range(0, 27).Select(i => (i == 26 ? Left(c["X26"]) : c["X" + i]).ToString()).ToArray());
	}

	void RegisterShop()
	{
		On("ExchangeInfo", q => Market(q, false));
		On("ExchangePlayerShuffle", q => Pay(q.Club, CI.SP, 1000) ? Market(q, true) : 1);
		On("ExchangeShuffleLock", q =>
		{
			int l = q.Number("Lock");
			if (l == 1 && q.Club["I104"]-- < 1) { q.Club["I104"]++; return 1; }
			q.Club["X" + (3 * q.Number("Index") + 1)] = l;
			return Market(q, false);
		});
		On("Exchange", q =>
		{
			Club c = q.Club;
			string[] p = c.Player(q.Number("PlayerID"));
			int[] free = Enumerable.Range(0, 8).Where(i => c["X" + (3 * i + 2)] == 0).ToArray();
			if (p == null || free.Length == 0) return 1;
			if (!Pay(c, CI.GP, Column(p, PL.Grade) * (9 - free.Length) * 100)) return 2;
			int s = free[m_rnd.Next(free.Length)];
			string[] n = NewPlayer(c, c["X" + 3 * s], Column(p, PL.Grade), Column(p, PL.Formation));
			c.Players[c.Players.IndexOf(p)] = n;
			c["X" + (3 * s + 2)] = 1;
			c["X24"] = s + 1;
			c["X25"] = Column(n, PL.ID);
			Market(q, false);
			return Cards(q, n);
		});
		On("ExchangeConfirmation", q =>
		{
			for (int i = 0; i < 8; i++) q.Club["X" + (3 * i + 2)] = 0;
			q.Club["X24"] = q.Club["X25"] = 0;
			return Market(q, true);
		});
		On("ShopList", q =>
		{
			q["ShopList"] = m_listItem.Where(r => Field(r, "nShopCategory") > 0).Select(r => Record<eILSMSGShop>("ItemID", r["iID"], "ItemType", r["iType"], "ShopCategory", r["nShopCategory"],
				"PayType", Array.IndexOf(PAY, r["szKeyPay"]), "Price", r["iPrice"], "PriceUSD", r["fPriceUSD"], "BuyCount", q.Club["Buy" + r["iID"]])).ToList();
			return q.Put("AdvertisementList", Ads(q.Club));
		});
		On("BuyPlayerCard BuyEquipment BuyETC BuySP", q =>
		{
			Club c = q.Club;
			Row it = Item(q.Number("ItemID"));
			int n = Math.Max(1, q.Number("ItemCount")), r;
			string t = it?["szKeyType"];
			if (q.Name == "BuyPlayerCard" && c.Players.Count + n > c[CI.PlayerCardMaxCount]) return 101;
			if (q.Name == "BuyEquipment" && c.Cabinet.Count + n > c[CI.CabinetMaxCount]) return 201;
			if (t == "MP" && c[CI.MatchPointCount] + n > 999) return 601;
			if (t == "CP" && c[CI.ConditionPointCount] + n > 999) return 701;
			if (t == "SlotExtent" && c[CI.ExpansionPlayerCardCount] >= 14) return 801;
			if (t == "CabientExtent" && c[CI.ExpansionCabinetCount] >= 8) return 901;
			if (t == "ChangeClubName" && c[CI.ChangeClubName] == 1) return 1201;
			if ((r = Buy(q, it, n)) != 0) return r;
			c["Buy" + it["iID"]] += n;
			Rows got = Give(c, q.Number("ItemID"), n, true).ToList();
			if (q.Name == "BuyPlayerCard") return Cards(q, c.Players.TakeLast(got.Count).ToArray());
			return q.Name == "BuyEquipment" ? q.Put("CabinetList", c.Cabinet.TakeLast(got.Count).ToList()) : q.Put("ReceiveItemList", got);
		});
		On("GPTicket", q => q.Put("GPTicket", new[] { (++m_iSeq).ToString(), Guid.NewGuid().ToString("N"), q.Text("GPID") }));
		On("BuyGP BuyGPIOS BuyGPIran", q => 5);

		On("SellPlayerCard", q =>
		{
			string[] p = q.Club.Player(q.Number("PlayerID"));
			if (!Reserve(p)) return 1;
			q.Club.Players.Remove(p);
			q.Club[CI.SP] += 100 * Column(p, PL.Grade);
			return 0;
		});
		On("SellPlayerCardGrade", q =>
		{
			foreach (string[] p in q.Club.Players.Where(p => Reserve(p) && Column(p, PL.Grade) == q.Number("GradeType") && Column(p, PL.Locking) == 0).ToList()) { q.Club.Players.Remove(p); q.Club[CI.SP] += 100 * Column(p, PL.Grade); }
			return 0;
		});
		On("Decomposition", q =>
		{
			string[] p = q.Club.Player(q.Number("PlayerID"));
			if (!Reserve(p)) return 1;
			q.Club.Players.Remove(p);
			q.Club["I104"]++;
			return 0;
		});
		On("LockPlayerCard", q => { Set(q.Club.Player(q.Number("PlayerID")), PL.Locking, q.Number("Locking")); return 0; });
		On("ChangePlayerName", q => { Set(q.Club.Player(q.Number("PlayerID")), PL.Name, q.Text("ChangePlayerName")); return 0; });
		On("ChangePrivateTactics", q => { Set(q.Club.Player(q.Number("PlayerID")), PL.PrivateTactics, q.Text("PrivateTactics")); return 0; });
		// A hero of grade SuperStar (4) or Regend (5) goes up one grade.
		On("HeroUpgrade", q =>
		{
			string[] p = q.Club.Player(q.Number("PlayerID"));
			if (Column(p, PL.CardType) != 2 || Column(p, PL.Grade) < 4 || Column(p, PL.Grade) > 5) return 1;
			Set(p, PL.Grade, Column(p, PL.Grade) + 1);
			Set(p, PL.MaxLevel, Column(p, PL.MaxLevel) + 10);
			return Cards(q, p);
		});
		On("ChangePlayerSkill", q =>
		{
			string[] p = q.Club.Player(q.Number("PlayerID"));
			int s = q.Number("ChangeSkillSlot");
			if (p == null || s < 0 || s > 2) return 1;
			if (!Pay(q.Club, CI.GP, Price(eILSMSGPriceChangeInfo.ChangePlayerSkillGP))) return 2;
			Set(p, PL.Skill1 + 3 * s, m_listSkill.Count > 0 ? Field(m_listSkill[m_rnd.Next(m_listSkill.Count)], "iID") : m_rnd.Next(1, 31));
			Set(p, PL.SkillLevel1 + 3 * s, Math.Max(1, Column(p, PL.SkillLevel1 + 3 * s)));
			return 0;
		});
		On("Addup ExpTransfer", q =>
		{
			bool add = q.Name == "Addup";
			string[] t = q.Club.Player(q.Number("TargetPlayerID"));
			Rows l = Enumerable.Range(0, q.Number(q.Name + "Count")).Select(i => q.Club.Player(q.Number(q.Name + "PlayerID" + i))).ToList();
			if (t == null || l.Contains(null)) return 1;
			if (l.Contains(t)) return 2;
			if (add && Column(t, PL.Grade) >= 6) return 3;
			if (l.Any(p => !Reserve(p))) return 5;
			if (!Pay(q.Club, CI.SP, add ? Price(eILSMSGPriceChangeInfo.AddupSP) * l.Count : l.Sum(p => TRANSFER_SP[Column(p, PL.Grade)]))) return 4;
			foreach (string[] p in l) q.Club.Players.Remove(p);
			int x = l.Sum(p => TRANSFER_EXP[Column(p, PL.Grade)]);
			if (!add) Exp(t, x);
			else
			{
				for (x = Column(t, PL.GradeExp) + Bonus(eILSBuffEventID.PlayerAddup, x); Column(t, PL.Grade) < 6 && x >= GRADE_EXP[Column(t, PL.Grade)]; Set(t, PL.Grade, Column(t, PL.Grade) + 1)) x -= GRADE_EXP[Column(t, PL.Grade)];
				Set(t, PL.GradeExp, x);
			}
			return Cards(q, t);
		});
		On("Combine", q =>
		{
			string[] a = q.Club.Player(q.Number("PlayerID1")), b = q.Club.Player(q.Number("PlayerID2"));
			if (a == null || b == null) return 1;
			if (a == b) return 2;
			if (!Reserve(a)) return 3;
			if (!Reserve(b)) return 4;
			if (a[5] != b[5]) return 5;
			if (!Pay(q.Club, CI.SP, Price(eILSMSGPriceChangeInfo.CombineSP))) return 6;
			q.Club.Players.Remove(a);
			q.Club.Players.Remove(b);
			string[] n = NewPlayer(q.Club, m_rnd.Next(2) == 0 ? Column(a, PL.License) : Column(b, PL.License), Math.Min(6, Column(a, PL.Grade) + (Lucky(eILSBuffEventID.PlayerCombine) ? 2 : 1)), 1000);
			q.Club.Players.Add(n);
			return Cards(q, n);
		});
		On("Enhance", q =>
		{
			string[] t = q.Club.Player(q.Number("TargetPlayerID")), e = q.Club.Player(q.Number("EnhancePlayerID"));
			if (Column(t, PL.Enhance) >= 10) return 1;
			if (!Reserve(e) || e == t) return 3;
			if (!Pay(q.Club, CI.SP, 1000 * (Column(t, PL.Enhance) + 1))) return 2;
			q.Club.Players.Remove(e);
			Set(t, PL.Enhance, Column(t, PL.Enhance) + 1);
			return Cards(q, t);
		});
		On("Evolution", q =>
		{
			string[] p = q.Club.Player(q.Number("PlayerID"));
			if (Column(p, PL.Level) < Column(p, PL.MaxLevel)) return 1;
			if (q.Club["I104"] < 1) return 3;
			if (!Pay(q.Club, CI.SP, 5000)) return 2;
			q.Club["I104"]--;
			Set(p, PL.MaxLevel, Column(p, PL.MaxLevel) + 10);
			return Cards(q, p);
		});
		On("TrainingCamp", q =>
		{
			string[] p = q.Club.Player(q.Number("PlayerID"));
			int s = q.Number("TrainingCampSlot");
			if (Column(p, PL.Formation) == 999) return 4;
			if (!Reserve(p)) return 1;
			bool change = Column(p, PL.TrainingCamp1 + 4 * s) != 0;
			// A new camp in a trained slot costs its GP on top of the camp's SP, and starts the slot's training again.
			if (change && q.Club[CI.GP] < Price(eILSMSGPriceChangeInfo.ChangeTrainingCampGP)) return 2;
			Row camp = Row(m_listTraining, "iID", q.Number("TrainingCamp"));
			if (!Pay(q.Club, CI.SP, camp != null ? Field(camp, "iPrice") : Price(eILSMSGPriceChangeInfo.TrainingCampSP))) return 3;
			if (change) Pay(q.Club, CI.GP, Price(eILSMSGPriceChangeInfo.ChangeTrainingCampGP));
			Set(p, PL.Formation, 999);
			Set(p, PL.TrainingCamp1 + 4 * s, q.Number("TrainingCamp"));
			Set(p, PL.TrainingCampPn1 + 4 * s, 0);
			q.Club["TC" + p[0]] = Now + 3600 * Math.Max(1, Field(camp, "iPerid"));
			q.Club["TS" + p[0]] = s;
			return Cards(q, p);
		});
		On("TrainingCampComplete TrainingCampEarlyComplete TrainingCampCancel", q =>
		{
			string[] p = q.Club.Player(q.Number("PlayerID"));
			if (Column(p, PL.Formation) != 999) return 1;
			if (q.Name == "TrainingCampComplete" && q.Club["TC" + p[0]] > Now) return 2;
			if (q.Name == "TrainingCampEarlyComplete" && !Pay(q.Club, CI.GP, IMMEDIATE_GP[Math.Max(0, Array.FindIndex(IMMEDIATE_TIME, h => Left(q.Club["TC" + p[0]]) <= 3600 * h))])) return 1;
			PL f = PL.TrainingCamp1 + 4 * q.Club["TS" + p[0]];
			if (q.Name == "TrainingCampCancel") Set(p, f, 0);
			else { Set(p, f + 2, Column(p, f + 2) + 1); q.Club[CI.AchieveTraining]++; Count(q.Club, "m1003"); }
			Set(p, PL.Formation, 1000);
			Set(p, PL.TrainingCampCool, 0);
			q.Club.Counters.Remove("TC" + p[0]);
			return Cards(q, p);
		});

		On("CabinetList", q => q.Put("CabinetList", q.Club.Cabinet));
		On("SellEquipment", q =>
		{
			if (q.Club.Cabinet.RemoveAll(e => e[0] == q.Text("SellCabinetID")) == 0) return 1;
			q.Club[CI.SP] += Price(eILSMSGPriceChangeInfo.CabinetSellSP);
			return 0;
		});
		On("SellEquipmentGrade", q =>
		{
			q.Param = q.Club.Cabinet.RemoveAll(e => e[4] == q.Text("GradeType"));
			q.Club[CI.SP] += q.Param * Price(eILSMSGPriceChangeInfo.CabinetSellSP);
			return 0;
		});
		On("UpgradeEquipment", q =>
		{
			string[] e = q.Club.Cabinet.Find(r => r[0] == q.Text("UpgradeCabinetID"));
			q["CabinetList"] = new Rows { e };
			return q.Param = Upgrade(q, e, 5);
		});
		On("PlayerUpgradeEquipment", q =>
		{
			string[] p = q.Club.Player(q.Number("PlayerID"));
			int w = q.Number("UpgradeEquipmentWearType"), b = 16 + 6 * (w - 1);
			int r = Upgrade(q, p, b + 3);
			q["CabinetList"] = new Rows { new[] { "0", p[b], w.ToString(), p[b + 1], p[b + 2], p[b + 3], p[b + 4] } };
			return q.Param = r;
		});
		On("WearEquipment DetachEquipment", q =>
		{
			Club c = q.Club;
			string[] p = c.Player(q.Number("PlayerID")), e = c.Cabinet.Find(r => r[0] == q.Text("CabinetID"));
			int w = q.Number("CabinetSlot"), b = 16 + 6 * (w - 1);
			if (q.Name == "DetachEquipment" && p[b] == "0") return 2;
			if (p[b] != "0" && e == null && c.Cabinet.Count >= c[CI.CabinetMaxCount]) return 1;
			if (p[b] != "0") c.Cabinet.Add(new[] { (++m_iSeq).ToString(), p[b], w.ToString(), p[b + 1], p[b + 2], p[b + 3], p[b + 4] });
			string[] v = e == null ? Zero(6) : new[] { e[1], e[3], e[4], e[5], e[6], "0" };
			Array.Copy(v, 0, p, b, 6);
			c.Cabinet.Remove(e);
			return 0;
		});
		On("CombineEquipment", q =>
		{
			Rows l = q.Club.Cabinet.Where(e => e[0] == q.Text("CabinetID1") || e[0] == q.Text("CabinetID2")).ToList();
			if (l.Count < 2) return -1000000;
			string[] n = { (++m_iSeq).ToString(), l[0][1], l[m_rnd.Next(2)][2], l[0][3], Math.Min(6, int.Parse(l.Max(e => e[4])) + (Lucky(eILSBuffEventID.EquipCombine) ? 2 : 1)).ToString(), "0", "0" };
			q.Club.Cabinet.RemoveAll(l.Contains);
			q.Club.Cabinet.Add(n);
			return q.Put("CabinetList", new Rows { n });
		});
		On("InventoryItemList", q => q.Put("InventoryList", new[] { 101, 102, 103, 104 }.Select(i => new[] { i.ToString(), q.Club["I" + i].ToString(), "999" }).ToList()));
		On("UsingAutoMatch", q => { if (q.Club["I102"] > 0) q.Club["I102"]--; return 0; });
		On("SocketExpansion SocketEnhance SocketRemove", q =>
		{
			string[] p = q.Club.Player(q.Number("PlayerID"));
			int f = Socket(q), s = int.Parse(p[f]);
			if (q.Name == "SocketExpansion" && s == -1 && q.Club["I101"] > 0) { q.Club["I101"]--; s = 0; }
			else if (q.Name == "SocketEnhance" && s >= 0 && s < SOCKET_MAX[Column(p, PL.Grade)] && Pay(q.Club, CI.SP, SOCKET_SP[s + 1])) s = q.Param = Math.Min(SOCKET_MAX[Column(p, PL.Grade)], s + (Lucky(eILSBuffEventID.SocketEnhance) ? 2 : 1));
			else if (q.Name == "SocketRemove" && s >= 0 && Pay(q.Club, CI.GP, 50)) s = -1;
			p[f] = s.ToString();
			return 0;
		});
	}
}
