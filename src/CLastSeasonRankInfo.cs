/*
 * Holds one "LastSeasonRankInfo" record of eight string fields, read from a JSON message by the
 * base SetData, and the index constructor selects one element.
 */
using UnityEngine;
using LitJson;

public class CLastSeasonRankInfo : CMessageBase {
    private string szIndex = "LastSeasonRankInfo";

    // 생성자
    public CLastSeasonRankInfo() {
        // 배열변수 초기화
        param = new string[8];
    }

    // 생성자
    public CLastSeasonRankInfo(JsonData jData) {
        SetData(jData, szIndex, 8);
    }

    // 생성자
    public CLastSeasonRankInfo(JsonData jData, int nArrayIndex) {
        SetData(jData, szIndex, 8, nArrayIndex);
    }
}
