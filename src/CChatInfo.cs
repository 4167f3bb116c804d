/*
 * Holds one "ChatInfo" record with a single string field, read from a JSON message by the base
 * SetData.
 */
using UnityEngine;
using LitJson;

public class CChatInfo : CMessageBase {
    private string szIndex = "ChatInfo";

    // 생성자
    public CChatInfo() {
        // 배열변수 초기화
        param = new string[1];
    }

    // 생성자
    public CChatInfo(JsonData jData) {
        SetData(jData, szIndex, 1);
    }

    // 생성자
    public CChatInfo(JsonData jData, int nArrayIndex) {
        SetData(jData, szIndex, 1, nArrayIndex);
    }
}
