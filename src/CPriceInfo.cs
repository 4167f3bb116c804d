/*
 * Holds one "PriceInfo" record of nine string fields, read from a JSON message by the base
 * SetData, optionally at an element index.
 */
using UnityEngine;
using LitJson;

public class CPriceInfo : CMessageBase {
    private string szIndex = "PriceInfo";

    // 생성자
    public CPriceInfo() {
        // 배열변수 초기화
        param = new string[9];
    }

    // 생성자
    public CPriceInfo(JsonData jData) {
        SetData(jData, szIndex, 9);
    }

    // 생성자
    public CPriceInfo(JsonData jData, int nArrayIndex) {
        SetData(jData, szIndex, 9, nArrayIndex);
    }
}
