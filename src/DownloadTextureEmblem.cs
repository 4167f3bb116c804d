/// <summary>
/// An association emblem fetched from its address.
/// </summary>
public class DownloadTextureEmblem : DownloadTexture
{
	public void SetTexture(string szUrl)
	{
		url = szUrl;
	}
}
