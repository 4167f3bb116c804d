/*
 * Shows a waiting popup that counts elapsed seconds on a label while a match search runs. It sends
 * the search request once and hides itself after OnSuccessFindOpponent clears the finding flag.
 * StartFindGame sets the match type and parameter before it starts the coroutine that reads them.
 */
using UnityEngine;
using System.Collections;

public class ILSPopupFindOpponent :ILSCtrl
{
    public UILabel m_lblFindCount;
    int m_iParam;
    eILSMatchType   m_eType = eILSMatchType.WorldRanking;
    bool m_bFinding = true;
    public void StartFindGame( eILSMatchType eType, int iJoinArea )
    {
        gameObject.SetActive(true);
        m_eType = eType;
        m_iParam = iJoinArea;
        m_bFinding = true;
        StartCoroutine("StartGame");
    }
    public void OnSuccessFindOpponent(int iResult)
    {
        m_bFinding = false;
    }
    public IEnumerator StartGame()
    {
        int count = 0;
        float fTime = 0f;
        m_lblFindCount.text = string.Format("{0}", count);
        bool bSendMessage = false;
        while (m_bFinding)
        {
            fTime += Time.deltaTime;
            // After the first full second the label reads 1 and the request goes out. Later
            // seconds only raise the count, and resetting to zero drops any frame overshoot.
            if (fTime >= 1.0f)
            {
                fTime = 0f; ++count;
                m_lblFindCount.text = string.Format("{0}", count);
                if (bSendMessage == false)
                {
                    if (m_eType == eILSMatchType.WorldRanking)
                    {
                        ILSSingleton<ILSWebServer>.inst.RequestWebServerWorldRankingMatchTeamSearch();
                    }
                    else if (m_eType == eILSMatchType.Challenge)
                    {
                        ILSSingleton<ILSWebServer>.inst.RequestWebServerChallengeMatchTeamInfo(m_iParam);
                    }
                    // This is set even for match types that have no request, so a search sends at
                    // most one request.
                    bSendMessage = true;
                }
            }
            yield return null;
        }
        gameObject.SetActive(false);
    }
}
