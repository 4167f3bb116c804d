using UnityEngine;

/// <summary>
/// One player on the pitch. Each frame it takes the engine's data for its index and hands it to its animation
/// control; an action may lock its facing until the action ends.
/// </summary>
public class ILSLivePlayer : MonoBehaviour
{
	public ILSLiveAnimCtrl	mecanim;
	public Transform		m_kModel;
	public Transform		m_kHandDummy;
	public Transform		m_trmBallPos;
	public Camera			m_camFornt;
	public Camera			m_camBack;
	public eILSPosition	m_ePosition;
	public int				m_iIndex;
	protected bool			m_bLockRotation;

	void Awake()
	{
		mecanim.InitMecanim(mecanim.m_kAnimator, this);
	}

	public void UpdatePlayer(sPlayerData data)
	{
		transform.position = data.kPos;
		if (!m_bLockRotation)
			transform.rotation = data.kQuternion;
		mecanim.UpdateMecanim(data);
	}

	public void LockRotation()
	{
		m_bLockRotation = true;
	}

	public void ReleaseRotation()
	{
		m_bLockRotation = false;
	}

	// The model returns to the player's spot after an action moved it.
	public void ReleasePosition()
	{
		m_kModel.localPosition = Vector3.zero;
	}
}
