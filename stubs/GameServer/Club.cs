// The game's server stand-in (not the real server: no database, no balancing): one club's state, its records kept in the reply form.
public class Club
{
	public string[] c = new string[(int)eILSMSGClubInfo.Num];
	public Rows p = new Rows(), cab = new Rows(), mail = new Rows(), memo = new Rows();
	public Dictionary<int, int> fr = new Dictionary<int, int>();
	public Dictionary<string, int> n = new Dictionary<string, int>();
	public string Key = "";

	public int this[eILSMSGClubInfo f] { get { return int.Parse(c[(int)f]); } set { c[(int)f] = value.ToString(); } }
	public int this[string k] { get { return n.TryGetValue(k, out int v) ? v : 0; } set { n[k] = value; } }
	public int Id { get { return this[eILSMSGClubInfo.ID]; } }
	public string Name { get { return c[(int)eILSMSGClubInfo.Name]; } }
	public string Nation { get { return c[(int)eILSMSGClubInfo.Nation]; } }
	public string[] Player(int id) { return p.Find(r => r[0] == id.ToString()); }
}
