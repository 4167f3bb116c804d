using UnityEngine;

/// <summary>
/// Colour palette for the emblem parts, by the emblem data's colour index.
/// </summary>
public class ILSColorManager : ILSSingleton<ILSColorManager>
{
	public Color[] m_colorEmblem = { new Color(1, 1, 1), new Color(1, 0, 0), new Color(0, 0, 1), new Color(0, 1, 0), new Color(1, 1, 0), new Color(0, 0, 0), new Color(0, 1, 1), new Color(1, 0, 1) };

	public Color GetEmblemColor(int iParam)
	{
		return m_colorEmblem[iParam];
	}
}
