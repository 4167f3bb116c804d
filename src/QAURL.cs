/// <summary>Which QA server ILSWebServer uses.</summary>
public enum QAURL
{
	Local,
}
