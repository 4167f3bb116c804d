/// <summary>Numbers in the client message table.</summary>
public enum eOtherLanguage
{
	os_GetItem = 40,
}
