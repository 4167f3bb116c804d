/*
 * Holds one "ExchangeInfo" record of 27 string fields, read from a JSON message by the base
 * SetData, optionally at an element index.
 */
using UnityEngine;
using LitJson;

public class CExchangeInfo : CMessageBase {
    private string szIndex = "ExchangeInfo";

    // 생성자
    public CExchangeInfo() {
        // 배열변수 초기화
        param = new string[27];
    }

    // 생성자
    public CExchangeInfo(JsonData jData) {
        SetData(jData, szIndex, 27);
    }

    // 생성자
    public CExchangeInfo(JsonData jData, int nArrayIndex) {
        SetData(jData, szIndex, 27, nArrayIndex);
    }
}
