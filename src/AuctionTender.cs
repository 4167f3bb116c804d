/*
 * Reads "AuctionTenderList" from a JSON message: CAuctionTenderList counts the entries and builds
 * one nine-field CAuctionTender per index through the base SetData.
 */
using UnityEngine;
using LitJson;

public class CAuctionTender : CMessageBase {
    private string szIndex = "AuctionTenderList";

    // 생성자
    public CAuctionTender() {
        // 배열변수 초기화
        param = new string[9];
    }

    // 생성자
    public CAuctionTender(JsonData jData) {
        SetData(jData, szIndex, 9);
    }

    // 생성자
    public CAuctionTender(JsonData jData, int nArrayIndex) {
        SetData(jData, szIndex, 9, nArrayIndex);
    }
}

public class CAuctionTenderList {
    public CAuctionTender[] cAuctionTender;
    public int nCount;
    private string szIndex = "AuctionTenderList";
    // 생성자
    public CAuctionTenderList() { }

    // 생성자
    public CAuctionTenderList(JsonData jData) {
        // 개수 얻기
        nCount = jData[szIndex].Count;
        // Array slot i holds JSON element i, so order follows the message, and a list with 3
        // entries gives nCount 3 and slots 0 to 2.
        cAuctionTender = new CAuctionTender[nCount];

        // [0~n] 데이터 추출
        for (int i = 0; i < nCount; i++) {
            // i번째 데이터 추출
            CAuctionTender cData = new CAuctionTender(jData, i);

            // 리스트에 추가
            cAuctionTender[i] = cData;
        }
    }
}
