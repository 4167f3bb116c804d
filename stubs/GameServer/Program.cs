// The game's server stand-in (not the real server: no database, no balancing): serves on the port given (default 8080) until stopped.
using System.Threading;

public static class Program
{
	static void Main(string[] args)
	{
		new GameServer().Start(args.Length > 0 ? int.Parse(args[0]) : 8080);
		Thread.Sleep(Timeout.Infinite);
	}
}
