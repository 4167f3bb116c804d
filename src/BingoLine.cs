/*
 * Reads "BingoLineList" from a JSON message: CBingoLineList counts the entries and builds one
 * two-field CBingoLine per index through the base SetData.
 */
using UnityEngine;
using LitJson;

public class CBingoLine : CMessageBase {
    private string szIndex = "BingoLineList";

    // 생성자
    public CBingoLine() {
        // 배열변수 초기화
        param = new string[2];
    }

    // 생성자
    public CBingoLine(JsonData jData) {
        SetData(jData, szIndex, 2);
    }

    // 생성자
    public CBingoLine(JsonData jData, int nArrayIndex) {
        SetData(jData, szIndex, 2, nArrayIndex);
    }
}

public class CBingoLineList {
    public CBingoLine[] cBingoLine;
    public int nCount;
    private string szIndex = "BingoLineList";
    // 생성자
    public CBingoLineList() { }

    // 생성자
    public CBingoLineList(JsonData jData) {
        // 개수 얻기
        nCount = jData[szIndex].Count;
        // An empty list gives a zero-length array, not null, and only the parameterless
        // constructor leaves the array null and nCount at 0.
        cBingoLine = new CBingoLine[nCount];

        // [0~n] 데이터 추출
        for (int i = 0; i < nCount; i++) {
            // i번째 데이터 추출
            CBingoLine cData = new CBingoLine(jData, i);

            // 리스트에 추가
            cBingoLine[i] = cData;
        }
    }
}
