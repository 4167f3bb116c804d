/*
 * Keeps the client's identity values (version, bundle version, OS and push type codes, account,
 * login key) and a static list of pending request messages. Awake picks the server base URL, and
 * Start creates the pending list, so request methods work only after Start. RemoveRequest acts
 * only on message values of 1000000 or more, dropping that message and closing its loading
 * indicator. RemoveAllRequest clears every pending message and closes all loading indicators.
 */
using System;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using ILS4;
using UnityEngine;
using LitJson;

public partial class ILSWebServer : ILSSingleton<ILSWebServer>
{
	/// <summary>
	/// Static, so it is shared by every instance; it is null until Start runs.
	/// </summary>
	public static List<eILSMessage> m_listRequest;
    string m_szLoginUrl = String.Empty;
    string m_szBundleVersion = "v2.7.0";
    int m_iVersion = 2700;




	string m_szLoginKey = String.Empty;
	string m_szRevMessage = String.Empty;
	Dictionary<int, int> m_mapTutorial = new Dictionary<int, int>();



	public static WWW WebServer;



	void Awake()
	{
        String szProductionLevel	= "http://ils-live.example/ILS/";


        // The live flag wins; otherwise the QA setting picks between the local address and the
        // other fixed address.
        m_szLoginUrl = ILSSingleton<ILSDataManager>.inst.Build_IsLiveServer == true ? szProductionLevel       :
                        ILSSingleton<ILSDataManager>.inst.QA_URL == QAURL.Local     ? "http://172.30.1.32/ILS/" :
                                                                                      "http://203.0.113.10/ILS/";
        // A non-empty configured URL overrides all three choices.
        if (!String.IsNullOrEmpty(ILSDataManager.ILS_SERVER_URL)) m_szLoginUrl = ILSDataManager.ILS_SERVER_URL;

	}

	float matchStartTime;
    void OnEnable()
    {
        // Records Unity scene time whenever the component is enabled.
        matchStartTime = Time.time;
    }
    
    public int GetVersion()
        {
            return m_iVersion;
        }
        public string GetBundleVersion()
	{
		return m_szBundleVersion;
	}

	public int GetOS ()
	{
        return (int)eDEVICE.Adrid;
	}

	public int GetPushType ()
	{
        return (int)ePUSH_TYPE.FCM;
	}
	

	private void SetAccount(string szAccount)
	{
		m_szAccount = szAccount;
	}

	public string GetAccount()
	{
		return m_szAccount;
	}
	public string GetLoginKey()
	{
		return m_szLoginKey;
	}

	private void AddRequest(eILSMessage msg)
	{
		m_listRequest.Add(msg);
	}

	public void RemoveAllRequest()
	{
		m_listRequest.Clear();

		ILSCtrlLoading ctrl = ILSSingleton<ILSCtrlManager>.inst.GetCtrl(eCtrl.Loading) as ILSCtrlLoading;
		if (ctrl)
			ctrl.LoadingCloseAll();

   
    }

	public bool RemoveRequest(eILSMessage msg)
	{
		// Smaller message values return false and leave the list and the loading UI untouched.
		if ((int)msg >= 1000000)
		{
			// A non-empty list returns true even when msg is absent; List.Remove deletes only the
			// first match.
			if (m_listRequest.Count == 0)
				return false;

			m_listRequest.Remove(msg);

			ILSCtrlLoading ctrl = ILSSingleton<ILSCtrlManager>.inst.GetCtrl(eCtrl.Loading) as ILSCtrlLoading;
            ctrl.LoadingClose(msg);
			return true;
		}

		return false;
	}

    private bool IsValidRequest()
    {
        // A new request is valid only when nothing is pending.
        if (m_listRequest.Count > 0)
            return false;

        return true;
    }

    private bool IsExistSameMessage(eILSMessage eMSG)
    {
        if (m_listRequest.Count > 0)
        {
            for (int i = 0; i < m_listRequest.Count; ++i)
            {
                if (m_listRequest[i] == eMSG)
                {
                    return true;
                }
            }
        }

        return false;
    }

	void Start()
	{
		// Runs after Awake; until then the list is null and any request method would throw.
		m_listRequest = new List<eILSMessage>();
	}
}
