using UnityEngine;

// *Local 파라미터 순서
// 한국어 [Korean], 영어 [English],			중국어 [Chinese],		일본어 [Japanese],	독일어 [Germany],		인도네시아어 [Indonesia]
// 스페인어 [Spain], 프랑스어 [France],		이탈리아어 [Italian],	태국어 [Thai],		포르투갈어 [Portugal],
// 폴란드어 [Polish], 체코어 [Czech],		루마니아어 [Romania],	우크라이나어 [Ukraine]
public class ILSLocalEnable : ILSLocal
{
    public bool[] enable;

    void Awake()
    {
        ILSDataManager.AddLocalLabel(this);
        UpdateLocal();
    }

    public override void UpdateLocal()
    {
        // The enum value is used directly as an index into the per-language array, in the order
        // listed above.
        int lang = (int)ILSDataManager.GetCurrentLang();
        // Languages past the array's end fall back to index 1 (English in the listed order), or
        // to index 0 when the array holds one entry.
        if (lang >= enable.Length)
            lang = Mathf.Min(1, enable.Length - 1);
        bool bEnable = enable[lang];
        gameObject.SetActive(bEnable);
    }
}
