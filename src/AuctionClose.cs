/*
 * Reads "AuctionCloseList" from a JSON message: CAuctionCloseList counts the entries, then builds
 * one CAuctionClose per index, each holding 16 string fields filled by the base SetData.
 */
using UnityEngine;
using LitJson;

public class CAuctionClose : CMessageBase {
    private string szIndex = "AuctionCloseList";

    // 생성자
    public CAuctionClose() {
        // 배열변수 초기화
        param = new string[16];
    }

    // 생성자
    public CAuctionClose(JsonData jData) {
        SetData(jData, szIndex, 16);
    }

    // 생성자
    public CAuctionClose(JsonData jData, int nArrayIndex) {
        SetData(jData, szIndex, 16, nArrayIndex);
    }
}

public class CAuctionCloseList {
    public CAuctionClose[] cAuctionClose;
    public int nCount;
    private string szIndex = "AuctionCloseList";
    // 생성자
    public CAuctionCloseList() { }

    // 생성자
    public CAuctionCloseList(JsonData jData) {
        // 개수 얻기
        nCount = jData[szIndex].Count;
        // Each element constructor receives the whole message and its index, not the element
        // itself, and passes the same key to SetData.
        cAuctionClose = new CAuctionClose[nCount];

        // [0~n] 데이터 추출
        for (int i = 0; i < nCount; i++) {
            // i번째 데이터 추출
            CAuctionClose cData = new CAuctionClose(jData, i);

            // 리스트에 추가
            cAuctionClose[i] = cData;
        }
    }
}
