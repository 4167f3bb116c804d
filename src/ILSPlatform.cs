/*
 * On wake, shows the normal object and hides the alternate one.
 */
using UnityEngine;

public class ILSPlatform : MonoBehaviour 
{
	public Transform m_trmNormal;
	public Transform m_trmKakao;
	
	void Awake()
	{
		m_trmNormal.gameObject.SetActive(true);
		m_trmKakao.gameObject.SetActive(false);
	}
}
