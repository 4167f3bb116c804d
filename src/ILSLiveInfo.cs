/// <summary>
/// Maps the engine's player indices (home 0 to 10, away 11 to 21) to the player models on the pitch.
/// </summary>
public class ILSLiveInfo
{
	public int[]			allPlayerIndex = new int[0];
	public ILSLivePlayer[]	allPlayerModel = new ILSLivePlayer[0];
}
