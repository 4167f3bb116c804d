// The game's server stand-in (not the real server: no database, no balancing): shop, player cards, training camp, equipment, inventory.

public partial class GameServer
{
	static readonly string[] PAY = { "FREE", "WON", "GP", "SP", "TP", "HP" };

	static bool Reserve(string[] r) { return r != null && V(r, PL.Formation) >= 1000; }

	static int Cards(Q q, params string[][] l)
	{
		return q.Put("PlayerList", l.ToList());
	}

	// Pays for ItemCount of ItemID in the item's szKeyPay currency; 1 = not enough, 2 = the day's free one is taken.
	int Buy(Q q, Row it, int n)
	{
		string pay = it?["szKeyPay"];
		if (pay == "FREE") return q.C["D:Free" + it["iID"]]++ > 0 ? 2 : 0;
		CI f = pay == "GP" ? CI.GP : pay == "TP" ? CI.TP : pay == "HP" ? CI.HP : CI.SP;
		return it == null || pay == "WON" || !Pay(q.C, f, N(it, "iPrice") * n) ? 1 : 0;
	}

	// Where socket SocketIndex of SocketType (0 equipment, 1 skill, 2 training) sits in a player record.
	static int Socket(Q q) { int i = q.I("SocketIndex"); return new[] { 21 + 6 * i, 50 + 3 * i, 61 + 4 * i }[q.I("SocketType")]; }

	int Upgrade(Q q, string[] e, int lv)
	{
		if (int.Parse(e[lv]) >= 10) return 1;
		bool sure = q.I("UseEquipUpgrade") == 1 && q.C["I103"] > 0;
		if (!Pay(q.C, CI.SP, Price(eILSMSGPriceChangeInfo.CabinetUpgradeSP))) return 2;
		if (sure) q.C["I103"]--;
		if (!sure && m_rnd.Next(100) >= Bonus(eILSBuffEventID.EquipUpgrade, 67)) { e[lv + 1] = (int.Parse(e[lv + 1]) + 1).ToString(); return 3; }
		e[lv] = (int.Parse(e[lv]) + 1).ToString();
		return 0;
	}

	// The exchange market, kept as its ExchangeInfo record in X0..X26: per slot the offered player, shuffle lock and exchanged flag,
	// then the slot picked (1-based), the card got and when the offer renews. New players go to the unlocked slots.
	int Market(Q q, bool renew)
	{
		Club c = q.C;
		if (renew || c["X26"] <= Now && c["X25"] == 0)
			for (int i = 0; i < 8; i++)
				if (c["X" + (3 * i + 1)] == 0)
					c["X" + 3 * i] = N(m_listPlayer[m_rnd.Next(m_listPlayer.Count)], "iID");
		if (c["X26"] <= Now) c["X26"] = Now + 3600;
		return q.Put("ExchangeInfo", Enumerable.Range(0, 27).Select(i => (i == 26 ? Left(c["X26"]) : c["X" + i]).ToString()).ToArray());
	}

	void RegisterShop()
	{
		On("ExchangeInfo", q => Market(q, false));
		On("ExchangePlayerShuffle", q => Pay(q.C, CI.SP, 1000) ? Market(q, true) : 1);
		On("ExchangeShuffleLock", q =>
		{
			int l = q.I("Lock");
			if (l == 1 && q.C["I104"]-- < 1) { q.C["I104"]++; return 1; }
			q.C["X" + (3 * q.I("Index") + 1)] = l;
			return Market(q, false);
		});
		On("Exchange", q =>
		{
			Club c = q.C;
			string[] p = c.Player(q.I("PlayerID"));
			int[] free = Enumerable.Range(0, 8).Where(i => c["X" + (3 * i + 2)] == 0).ToArray();
			if (p == null || free.Length == 0) return 1;
			if (!Pay(c, CI.GP, V(p, PL.Grade) * (9 - free.Length) * 100)) return 2;
			int s = free[m_rnd.Next(free.Length)];
			string[] n = NewPlayer(c, c["X" + 3 * s], V(p, PL.Grade), V(p, PL.Formation));
			c.p[c.p.IndexOf(p)] = n;
			c["X" + (3 * s + 2)] = 1;
			c["X24"] = s + 1;
			c["X25"] = V(n, PL.ID);
			Market(q, false);
			return Cards(q, n);
		});
		On("ExchangeConfirmation", q =>
		{
			for (int i = 0; i < 8; i++) q.C["X" + (3 * i + 2)] = 0;
			q.C["X24"] = q.C["X25"] = 0;
			return Market(q, true);
		});
		On("ShopList", q =>
		{
			q["ShopList"] = m_listItem.Where(r => N(r, "nShopCategory") > 0).Select(r => R<eILSMSGShop>("ItemID", r["iID"], "ItemType", r["iType"], "ShopCategory", r["nShopCategory"],
				"PayType", Array.IndexOf(PAY, r["szKeyPay"]), "Price", r["iPrice"], "PriceUSD", r["fPriceUSD"], "BuyCount", q.C["Buy" + r["iID"]])).ToList();
			return q.Put("AdvertisementList", Ads(q.C));
		});
		On("BuyPlayerCard BuyEquipment BuyETC BuySP", q =>
		{
			Club c = q.C;
			Row it = Item(q.I("ItemID"));
			int n = Math.Max(1, q.I("ItemCount")), r;
			string t = it?["szKeyType"];
			if (q.Name == "BuyPlayerCard" && c.p.Count + n > c[CI.PlayerCardMaxCount]) return 101;
			if (q.Name == "BuyEquipment" && c.cab.Count + n > c[CI.CabinetMaxCount]) return 201;
			if (t == "MP" && c[CI.MatchPointCount] + n > 999) return 601;
			if (t == "CP" && c[CI.ConditionPointCount] + n > 999) return 701;
			if (t == "SlotExtent" && c[CI.ExpansionPlayerCardCount] >= 14) return 801;
			if (t == "CabientExtent" && c[CI.ExpansionCabinetCount] >= 8) return 901;
			if (t == "ChangeClubName" && c[CI.ChangeClubName] == 1) return 1201;
			if ((r = Buy(q, it, n)) != 0) return r;
			c["Buy" + it["iID"]] += n;
			Rows got = Give(c, q.I("ItemID"), n, true).ToList();
			if (q.Name == "BuyPlayerCard") return Cards(q, c.p.TakeLast(got.Count).ToArray());
			return q.Name == "BuyEquipment" ? q.Put("CabinetList", c.cab.TakeLast(got.Count).ToList()) : q.Put("ReceiveItemList", got);
		});
		On("GPTicket", q => q.Put("GPTicket", new[] { (++m_iSeq).ToString(), Guid.NewGuid().ToString("N"), q.S("GPID") }));
		On("BuyGP BuyGPIOS BuyGPIran", q => 5);

		On("SellPlayerCard", q =>
		{
			string[] p = q.C.Player(q.I("PlayerID"));
			if (!Reserve(p)) return 1;
			q.C.p.Remove(p);
			q.C[CI.SP] += 100 * V(p, PL.Grade);
			return 0;
		});
		On("SellPlayerCardGrade", q =>
		{
			foreach (string[] p in q.C.p.Where(p => Reserve(p) && V(p, PL.Grade) == q.I("GradeType") && V(p, PL.Locking) == 0).ToList()) { q.C.p.Remove(p); q.C[CI.SP] += 100 * V(p, PL.Grade); }
			return 0;
		});
		On("Decomposition", q =>
		{
			string[] p = q.C.Player(q.I("PlayerID"));
			if (!Reserve(p)) return 1;
			q.C.p.Remove(p);
			q.C["I104"]++;
			return 0;
		});
		On("LockPlayerCard", q => { Set(q.C.Player(q.I("PlayerID")), PL.Locking, q.I("Locking")); return 0; });
		On("ChangePlayerName", q => { Set(q.C.Player(q.I("PlayerID")), PL.Name, q.S("ChangePlayerName")); return 0; });
		On("ChangePrivateTactics", q => { Set(q.C.Player(q.I("PlayerID")), PL.PrivateTactics, q.S("PrivateTactics")); return 0; });
		// A hero of grade SuperStar (4) or Regend (5) goes up one grade.
		On("HeroUpgrade", q =>
		{
			string[] p = q.C.Player(q.I("PlayerID"));
			if (V(p, PL.CardType) != 2 || V(p, PL.Grade) < 4 || V(p, PL.Grade) > 5) return 1;
			Set(p, PL.Grade, V(p, PL.Grade) + 1);
			Set(p, PL.MaxLevel, V(p, PL.MaxLevel) + 10);
			return Cards(q, p);
		});
		On("ChangePlayerSkill", q =>
		{
			string[] p = q.C.Player(q.I("PlayerID"));
			int s = q.I("ChangeSkillSlot");
			if (p == null || s < 0 || s > 2) return 1;
			if (!Pay(q.C, CI.GP, Price(eILSMSGPriceChangeInfo.ChangePlayerSkillGP))) return 2;
			Set(p, PL.Skill1 + 3 * s, m_listSkill.Count > 0 ? N(m_listSkill[m_rnd.Next(m_listSkill.Count)], "iID") : m_rnd.Next(1, 31));
			Set(p, PL.SkillLevel1 + 3 * s, Math.Max(1, V(p, PL.SkillLevel1 + 3 * s)));
			return 0;
		});
		On("Addup ExpTransfer", q =>
		{
			bool add = q.Name == "Addup";
			string[] t = q.C.Player(q.I("TargetPlayerID"));
			Rows l = Enumerable.Range(0, q.I(q.Name + "Count")).Select(i => q.C.Player(q.I(q.Name + "PlayerID" + i))).ToList();
			if (t == null || l.Contains(null)) return 1;
			if (l.Contains(t)) return 2;
			if (add && V(t, PL.Grade) >= 6) return 3;
			if (l.Any(p => !Reserve(p))) return 5;
			if (!Pay(q.C, CI.SP, add ? Price(eILSMSGPriceChangeInfo.AddupSP) * l.Count : l.Sum(p => TRANSFER_SP[V(p, PL.Grade)]))) return 4;
			foreach (string[] p in l) q.C.p.Remove(p);
			int x = l.Sum(p => TRANSFER_EXP[V(p, PL.Grade)]);
			if (!add) Exp(t, x);
			else
			{
				for (x = V(t, PL.GradeExp) + Bonus(eILSBuffEventID.PlayerAddup, x); V(t, PL.Grade) < 6 && x >= GRADE_EXP[V(t, PL.Grade)]; Set(t, PL.Grade, V(t, PL.Grade) + 1)) x -= GRADE_EXP[V(t, PL.Grade)];
				Set(t, PL.GradeExp, x);
			}
			return Cards(q, t);
		});
		On("Combine", q =>
		{
			string[] a = q.C.Player(q.I("PlayerID1")), b = q.C.Player(q.I("PlayerID2"));
			if (a == null || b == null) return 1;
			if (a == b) return 2;
			if (!Reserve(a)) return 3;
			if (!Reserve(b)) return 4;
			if (a[5] != b[5]) return 5;
			if (!Pay(q.C, CI.SP, Price(eILSMSGPriceChangeInfo.CombineSP))) return 6;
			q.C.p.Remove(a);
			q.C.p.Remove(b);
			string[] n = NewPlayer(q.C, m_rnd.Next(2) == 0 ? V(a, PL.License) : V(b, PL.License), Math.Min(6, V(a, PL.Grade) + (Lucky(eILSBuffEventID.PlayerCombine) ? 2 : 1)), 1000);
			q.C.p.Add(n);
			return Cards(q, n);
		});
		On("Enhance", q =>
		{
			string[] t = q.C.Player(q.I("TargetPlayerID")), e = q.C.Player(q.I("EnhancePlayerID"));
			if (V(t, PL.Enhance) >= 10) return 1;
			if (!Reserve(e) || e == t) return 3;
			if (!Pay(q.C, CI.SP, 1000 * (V(t, PL.Enhance) + 1))) return 2;
			q.C.p.Remove(e);
			Set(t, PL.Enhance, V(t, PL.Enhance) + 1);
			return Cards(q, t);
		});
		On("Evolution", q =>
		{
			string[] p = q.C.Player(q.I("PlayerID"));
			if (V(p, PL.Level) < V(p, PL.MaxLevel)) return 1;
			if (q.C["I104"] < 1) return 3;
			if (!Pay(q.C, CI.SP, 5000)) return 2;
			q.C["I104"]--;
			Set(p, PL.MaxLevel, V(p, PL.MaxLevel) + 10);
			return Cards(q, p);
		});
		On("TrainingCamp", q =>
		{
			string[] p = q.C.Player(q.I("PlayerID"));
			int s = q.I("TrainingCampSlot");
			if (V(p, PL.Formation) == 999) return 4;
			if (!Reserve(p)) return 1;
			bool change = V(p, PL.TrainingCamp1 + 4 * s) != 0;
			// A new camp in a trained slot costs its GP on top of the camp's SP, and starts the slot's training again.
			if (change && q.C[CI.GP] < Price(eILSMSGPriceChangeInfo.ChangeTrainingCampGP)) return 2;
			Row camp = Row(m_listTraining, "iID", q.I("TrainingCamp"));
			if (!Pay(q.C, CI.SP, camp != null ? N(camp, "iPrice") : Price(eILSMSGPriceChangeInfo.TrainingCampSP))) return 3;
			if (change) Pay(q.C, CI.GP, Price(eILSMSGPriceChangeInfo.ChangeTrainingCampGP));
			Set(p, PL.Formation, 999);
			Set(p, PL.TrainingCamp1 + 4 * s, q.I("TrainingCamp"));
			Set(p, PL.TrainingCampPn1 + 4 * s, 0);
			q.C["TC" + p[0]] = Now + 3600 * Math.Max(1, N(camp, "iPerid"));
			q.C["TS" + p[0]] = s;
			return Cards(q, p);
		});
		On("TrainingCampComplete TrainingCampEarlyComplete TrainingCampCancel", q =>
		{
			string[] p = q.C.Player(q.I("PlayerID"));
			if (V(p, PL.Formation) != 999) return 1;
			if (q.Name == "TrainingCampComplete" && q.C["TC" + p[0]] > Now) return 2;
			if (q.Name == "TrainingCampEarlyComplete" && !Pay(q.C, CI.GP, IMMEDIATE_GP[Math.Max(0, Array.FindIndex(IMMEDIATE_TIME, h => Left(q.C["TC" + p[0]]) <= 3600 * h))])) return 1;
			PL f = PL.TrainingCamp1 + 4 * q.C["TS" + p[0]];
			if (q.Name == "TrainingCampCancel") Set(p, f, 0);
			else { Set(p, f + 2, V(p, f + 2) + 1); q.C[CI.AchieveTraining]++; Count(q.C, "m1003"); }
			Set(p, PL.Formation, 1000);
			Set(p, PL.TrainingCampCool, 0);
			q.C.n.Remove("TC" + p[0]);
			return Cards(q, p);
		});

		On("CabinetList", q => q.Put("CabinetList", q.C.cab));
		On("SellEquipment", q =>
		{
			if (q.C.cab.RemoveAll(e => e[0] == q.S("SellCabinetID")) == 0) return 1;
			q.C[CI.SP] += Price(eILSMSGPriceChangeInfo.CabinetSellSP);
			return 0;
		});
		On("SellEquipmentGrade", q =>
		{
			q.P = q.C.cab.RemoveAll(e => e[4] == q.S("GradeType"));
			q.C[CI.SP] += q.P * Price(eILSMSGPriceChangeInfo.CabinetSellSP);
			return 0;
		});
		On("UpgradeEquipment", q =>
		{
			string[] e = q.C.cab.Find(r => r[0] == q.S("UpgradeCabinetID"));
			q["CabinetList"] = new Rows { e };
			return q.P = Upgrade(q, e, 5);
		});
		On("PlayerUpgradeEquipment", q =>
		{
			string[] p = q.C.Player(q.I("PlayerID"));
			int w = q.I("UpgradeEquipmentWearType"), b = 16 + 6 * (w - 1);
			int r = Upgrade(q, p, b + 3);
			q["CabinetList"] = new Rows { new[] { "0", p[b], w.ToString(), p[b + 1], p[b + 2], p[b + 3], p[b + 4] } };
			return q.P = r;
		});
		On("WearEquipment DetachEquipment", q =>
		{
			Club c = q.C;
			string[] p = c.Player(q.I("PlayerID")), e = c.cab.Find(r => r[0] == q.S("CabinetID"));
			int w = q.I("CabinetSlot"), b = 16 + 6 * (w - 1);
			if (q.Name == "DetachEquipment" && p[b] == "0") return 2;
			if (p[b] != "0" && e == null && c.cab.Count >= c[CI.CabinetMaxCount]) return 1;
			if (p[b] != "0") c.cab.Add(new[] { (++m_iSeq).ToString(), p[b], w.ToString(), p[b + 1], p[b + 2], p[b + 3], p[b + 4] });
			string[] v = e == null ? Zero(6) : new[] { e[1], e[3], e[4], e[5], e[6], "0" };
			Array.Copy(v, 0, p, b, 6);
			c.cab.Remove(e);
			return 0;
		});
		On("CombineEquipment", q =>
		{
			Rows l = q.C.cab.Where(e => e[0] == q.S("CabinetID1") || e[0] == q.S("CabinetID2")).ToList();
			if (l.Count < 2) return -1000000;
			string[] n = { (++m_iSeq).ToString(), l[0][1], l[m_rnd.Next(2)][2], l[0][3], Math.Min(6, int.Parse(l.Max(e => e[4])) + (Lucky(eILSBuffEventID.EquipCombine) ? 2 : 1)).ToString(), "0", "0" };
			q.C.cab.RemoveAll(l.Contains);
			q.C.cab.Add(n);
			return q.Put("CabinetList", new Rows { n });
		});
		On("InventoryItemList", q => q.Put("InventoryList", new[] { 101, 102, 103, 104 }.Select(i => new[] { i.ToString(), q.C["I" + i].ToString(), "999" }).ToList()));
		On("UsingAutoMatch", q => { if (q.C["I102"] > 0) q.C["I102"]--; return 0; });
		On("SocketExpansion SocketEnhance SocketRemove", q =>
		{
			string[] p = q.C.Player(q.I("PlayerID"));
			int f = Socket(q), s = int.Parse(p[f]);
			if (q.Name == "SocketExpansion" && s == -1 && q.C["I101"] > 0) { q.C["I101"]--; s = 0; }
			else if (q.Name == "SocketEnhance" && s >= 0 && s < SOCKET_MAX[V(p, PL.Grade)] && Pay(q.C, CI.SP, SOCKET_SP[s + 1])) s = q.P = Math.Min(SOCKET_MAX[V(p, PL.Grade)], s + (Lucky(eILSBuffEventID.SocketEnhance) ? 2 : 1));
			else if (q.Name == "SocketRemove" && s >= 0 && Pay(q.C, CI.GP, 50)) s = -1;
			p[f] = s.ToString();
			return 0;
		});
	}
}
