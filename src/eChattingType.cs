/// <summary>Chat info type; Manager asks for the manner point update.</summary>
public enum eChattingType
{
	Manager = 1,
}
