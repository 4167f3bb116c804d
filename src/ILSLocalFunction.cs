using UnityEngine;

// *Local 파라미터 순서
// 한국어 [Korean], 영어 [English],			중국어 [Chinese],		일본어 [Japanese],	독일어 [Germany],		인도네시아어 [Indonesia]
// 스페인어 [Spain], 프랑스어 [France],		이탈리아어 [Italian],	태국어 [Thai],		포르투갈어 [Portugal],
// 폴란드어 [Polish], 체코어 [Czech],		루마니아어 [Romania],	우크라이나어 [Ukraine]
public class ILSLocalFunction : ILSLocal
{
    public GameObject eventReceiver = null;
    public string functionName = "OnSelectionChange";

    void Awake()
    {
        ILSDataManager.AddLocalLabel(this);
        UpdateLocal();
    }

    /// <summary>
    /// Language change only forwards a message; DontRequireReceiver keeps a missing handler from
    /// logging an error.
    /// </summary>
    public override void UpdateLocal()
    {
        if (eventReceiver != null && !string.IsNullOrEmpty(functionName))
        {
            eventReceiver.SendMessage(functionName, SendMessageOptions.DontRequireReceiver);
        }
    }
}
