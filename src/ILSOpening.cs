using System;
using System.Collections;
using UnityEngine;

public class ILSOpening : MonoBehaviour
{
    // VIDEO
	public Transform[] m_trmOpening;

    // LOADING
    public UISlider m_sldDataLoading;

	public Transform m_trmCalririx;
	public Transform m_trmKakao;

    public UISprite m_sprIranTitle;
    public UILabel m_lblCopyright;

    public Camera m_camera;

    bool bSkip;

    private float m_fVolume = 1.0f;

    void Awake()
    {
        ILSGlobal.SetRatioResolution();

        m_lblCopyright.text = "ⓒ 2017 AlvaLin Korea Corp. All Rights Reserved.";

        m_sprIranTitle.gameObject.SetActive(false);

        // Option.inl holds comma-separated values, where fields 1 and 2 are integer percents; for
        // example, 80 and 50 give 0.8 and 0.5, and the smaller value, 0.5, is used.
        string readValue = ILSFile.Read("Option.inl");
        if (readValue != null)
        {
            string split = ",";
            string[] splitValue = readValue.Split(split.ToCharArray());

            if (splitValue.Length >= 3)
            {
                float bgmVolume = (Convert.ToInt32(splitValue[1]) / 100.0f);
				float sfxVolume = (Convert.ToInt32(splitValue[2]) / 100.0f);
				m_fVolume = bgmVolume < sfxVolume ? bgmVolume : sfxVolume;
            }
        }
    }

    // 로고 스킵
    void OnClickLogoSkip()
    {
        // The intro loop checks this flag once per frame.
        bSkip = true;
    }

    void OnEnable()
    {
        StartCoroutine(IntroScene());
    }

    IEnumerator IntroScene()
    {
        // Enable Off
		for (int i = 0; i < m_trmOpening.Length; i++)
		{
			m_trmOpening[i].gameObject.SetActive(false);
		}

        // Enable On
		m_trmOpening[0].gameObject.SetActive(true);
		m_trmOpening[1].gameObject.SetActive(false);
        
        float fTime = 0;

        while(true)
        {
            // 로고 화면을 건너뜀
            if (bSkip)
                break;

            // The logo appears at 0.2 s, the text at 1.6 s, and the intro ends at 3.5 s. Once a
            // time is passed, that branch repeats every frame.
            if (fTime >= 0.2f)
            {
                Transform trmLogo = m_trmOpening[0].Find("sprLogo");
                AudioSource audioSource = trmLogo.GetComponent<AudioSource>();
                if (audioSource != null)
                {
                    audioSource.volume = m_fVolume;
                }
                trmLogo.gameObject.SetActive(true);
            }
            if (fTime >= 1.6f)
            {
                Transform trmText = m_trmOpening[0].Find("sprText");
                AudioSource audioSource = trmText.GetComponent<AudioSource>();
                if (audioSource != null)
                {
                    audioSource.volume = m_fVolume;
                }
                trmText.gameObject.SetActive(true);
            }

            if (fTime >= 3.5f)
                break;

            // Time is added after the checks, so the first frame runs with 0.
            fTime += Time.deltaTime;

            yield return null;
        }

        // 데이터 로딩
        m_trmOpening[0].gameObject.SetActive(false);

        m_camera.backgroundColor = Color.black;
        m_trmOpening[1].gameObject.SetActive(true);
        StartCoroutine("LoadScene");
    }

    IEnumerator LoadScene()
    {
        AsyncOperation async = Application.LoadLevelAsync(1);

        while (!async.isDone)
        {
            // The slider shows progress plus 0.1, so a reported 0.9 already fills the bar.
            m_sldDataLoading.sliderValue = (async.progress) + 0.1F;
            yield return null;
		}
    }
}
