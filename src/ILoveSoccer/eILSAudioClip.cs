namespace ILoveSoccer
{
	/// <summary>Effect clips, indexes into ILSAudioManager.m_audioClip.</summary>
	public enum eILSAudioClip
	{
		None,
		Base,
		GetEnd,
	}
}
