using UnityEngine;

// *Local 파라미터 순서
// 한국어 [Korean], 영어 [English],			중국어 [Chinese],		일본어 [Japanese],	독일어 [Germany],		인도네시아어 [Indonesia]
// 스페인어 [Spain], 프랑스어 [France],		이탈리아어 [Italian],	태국어 [Thai],		포르투갈어 [Portugal],
// 폴란드어 [Polish], 체코어 [Czech],		루마니아어 [Romania],	우크라이나어 [Ukraine]
public class ILSLocalSprite : ILSLocal
{
	/// <summary>
	/// One sprite name per language in the listed order.
	/// </summary>
	UISprite sprite;
	//뒤에 _Eng 등으로 언어별 별칭 처리
    public string[] m_szName;

	void Awake()
	{
		sprite = gameObject.GetComponent<UISprite>();
		ILSDataManager.AddLocalLabel(this);
		UpdateLocal();
	}

	public override void UpdateLocal()
	{
        int lang = (int)ILSDataManager.GetCurrentLang();
        if (lang >= m_szName.Length)
            lang = Mathf.Min(1, m_szName.Length - 1);

        // An empty name hides the sprite instead of showing a blank one.
        if (m_szName[lang] == string.Empty)
        {
            sprite.gameObject.SetActive(false);
        }
        else
        {
            sprite.gameObject.SetActive(true);
            sprite.spriteName = m_szName[lang];
        }
	}
}
