using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Stays up while a request is open or a forced open holds it. When nothing has come back for ten
/// seconds it offers to send the oldest open request, the one in flight, again.
/// </summary>
public class ILSCtrlLoading : ILSCtrl
{
	public GameObject m_objRetry;

	List<(eILSMessage msg, string url, WWWForm form)>	m_listRequest = new List<(eILSMessage, string, WWWForm)>();
	bool												m_bForce;
	float												m_fWaitTime;

	public void LoadingOpen(eILSMessage iMessage, string url, WWWForm sendData)
	{
		m_listRequest.Add((iMessage, url, sendData));
		Open();
	}

	public void LoadingClose(eILSMessage msg)
	{
		m_listRequest.RemoveAll(r => r.msg == msg);
		Close();
	}

	public void LoadingCloseAll()
	{
		m_listRequest.Clear();
		m_bForce = false;
		Close();
	}

	public void LoadingOpenForce()
	{
		m_bForce = true;
		Open();
	}

	public void LoadingCloseForce()
	{
		m_bForce = false;
		Close();
	}

	void Open()
	{
		m_fWaitTime = Time.time;
		m_objRetry.SetActive(false);
		gameObject.SetActive(true);
	}

	void Close()
	{
		m_fWaitTime = Time.time;
		if (m_listRequest.Count == 0 && !m_bForce)
			gameObject.SetActive(false);
	}

	protected override void Update()
	{
		base.Update();
		if (m_listRequest.Count > 0 && Time.time - m_fWaitTime > 10f)
			m_objRetry.SetActive(true);
	}

	void OnClickRetry()
	{
		ILSWebServer.inst.RequestAgain(m_listRequest[0].msg, m_listRequest[0].url, m_listRequest[0].form);
	}
}
