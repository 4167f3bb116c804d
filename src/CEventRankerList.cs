using UnityEngine;
using LitJson;

/// <summary>
/// Wraps every element of the "EventRankerList" array, keeping input order; nCount always equals
/// the array length.
/// </summary>
public class CEventRankerList {
    public CEventRanker[] cEventRanker;
    public int nCount;
    private string szIndex = "EventRankerList";
    // 생성자
    public CEventRankerList() { }

    // 생성자
    public CEventRankerList(JsonData jData) {
        // 개수 얻기
        nCount = jData[szIndex].Count;
        // Sized from the JSON count, so an empty array yields zero entries and a missing key
        // throws here.
        cEventRanker = new CEventRanker[nCount];

        // [0~n] 데이터 추출
        for (int i = 0; i < nCount; i++) {
            // i번째 데이터 추출
            CEventRanker cData = new CEventRanker(jData, i);

            // 리스트에 추가
            cEventRanker[i] = cData;
        }
    }
}
