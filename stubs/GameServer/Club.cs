// The game's server stand-in (not the real server: no database, no balancing): one club's state, its records kept in the reply form.
public class Club
{
	public string[] Record = new string[(int)eILSMSGClubInfo.Num];
	public Rows Players = new Rows(), Cabinet = new Rows(), Mails = new Rows(), Memos = new Rows();
	public Dictionary<int, int> Friends = new Dictionary<int, int>();
	public Dictionary<string, int> Counters = new Dictionary<string, int>();
	public string Key = "";

	public int this[eILSMSGClubInfo f] { get { return int.Parse(Record[(int)f]); } set { Record[(int)f] = value.ToString(); } }
	public int this[string k] { get { return Counters.TryGetValue(k, out int v) ? v : 0; } set { Counters[k] = value; } }
	public int Id { get { return this[eILSMSGClubInfo.ID]; } }
	public string Name { get { return Record[(int)eILSMSGClubInfo.Name]; } }
	public string Nation { get { return Record[(int)eILSMSGClubInfo.Nation]; } }
	public string[] Player(int id) { return Players.Find(r => r[0] == id.ToString()); }
}
