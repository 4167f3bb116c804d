/*
 * Reads "BingoPlayerList" from a JSON message: CBingoPlayerList counts the entries and creates one
 * CBingoPlayer per index, each with two string fields filled by the base SetData.
 */
using UnityEngine;
using LitJson;

public class CBingoPlayer : CMessageBase {
    private string szIndex = "BingoPlayerList";

    // 생성자
    public CBingoPlayer() {
        // 배열변수 초기화
        param = new string[2];
    }

    // 생성자
    public CBingoPlayer(JsonData jData) {
        SetData(jData, szIndex, 2);
    }

    // 생성자
    public CBingoPlayer(JsonData jData, int nArrayIndex) {
        // The 2 here matches the param size in the parameterless constructor, and changing one
        // without the other leaves them out of step.
        SetData(jData, szIndex, 2, nArrayIndex);
    }
}

public class CBingoPlayerList {
    public CBingoPlayer[] cBingoPlayer;
    public int nCount;
    private string szIndex = "BingoPlayerList";
    // 생성자
    public CBingoPlayerList() { }

    // 생성자
    public CBingoPlayerList(JsonData jData) {
        // 개수 얻기
        nCount = jData[szIndex].Count;
        cBingoPlayer = new CBingoPlayer[nCount];

        // [0~n] 데이터 추출
        for (int i = 0; i < nCount; i++) {
            // i번째 데이터 추출
            CBingoPlayer cData = new CBingoPlayer(jData, i);

            // 리스트에 추가
            cBingoPlayer[i] = cData;
        }
    }
}
