/*
 * Holds one "BingoInfo" record of two string fields, read from a JSON message by the base SetData
 * with or without an element index.
 */
using UnityEngine;
using LitJson;

public class CBingoInfo : CMessageBase {
    private string szIndex = "BingoInfo";

    // 생성자
    public CBingoInfo() {
        // 배열변수 초기화
        param = new string[2];
    }

    // 생성자
    public CBingoInfo(JsonData jData) {
        SetData(jData, szIndex, 2);
    }

    // 생성자
    public CBingoInfo(JsonData jData, int nArrayIndex) {
        SetData(jData, szIndex, 2, nArrayIndex);
    }
}
