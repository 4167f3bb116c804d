namespace ILoveSoccer
{
	/// <summary>Indexes into ILSAudioManager.m_audioBGM; None shuffles Normal_Start to Normal_End.</summary>
	public enum eILSBGM
	{
		None,
		NONE = None,
		Normal_Start,
		Normal_End = Normal_Start + 2,
		RANDOM,
	}
}
