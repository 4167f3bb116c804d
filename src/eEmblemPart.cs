/// <summary>
/// Emblem layers numbered 0 to 3, with Num, at 4, equal to their count.
/// </summary>
public enum eEmblemPart
{
	BG = 0,
	Symbol,
	DecoFront,
	DecoBack,
	Num,
}
