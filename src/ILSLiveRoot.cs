using UnityEngine;

/// <summary>
/// The live pitch: the ball and the broadcast camera, with the player models created under it.
/// </summary>
public class ILSLiveRoot : MonoBehaviour
{
	public ILSLiveBall		m_Ball;
	public ILSLiveCamera	m_Camera;
}
