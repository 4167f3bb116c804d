/*
 * Reads "AuctionRegisterList" from a JSON message: CAuctionRegisterList takes the entry count and
 * fills its array with one CAuctionRegister per index, each a 16-field record set by the base
 * SetData.
 */
using UnityEngine;
using LitJson;

public class CAuctionRegister : CMessageBase {
    private string szIndex = "AuctionRegisterList";

    // 생성자
    public CAuctionRegister() {
        // 배열변수 초기화
        param = new string[16];
    }

    // 생성자
    public CAuctionRegister(JsonData jData) {
        SetData(jData, szIndex, 16);
    }

    // 생성자
    public CAuctionRegister(JsonData jData, int nArrayIndex) {
        // It has the same field count of 16 as CAuctionClose but reads its own key, and
        // nArrayIndex picks the list element.
        SetData(jData, szIndex, 16, nArrayIndex);
    }
}

public class CAuctionRegisterList {
    public CAuctionRegister[] cAuctionRegister;
    public int nCount;
    private string szIndex = "AuctionRegisterList";
    // 생성자
    public CAuctionRegisterList() { }

    // 생성자
    public CAuctionRegisterList(JsonData jData) {
        // 개수 얻기
        nCount = jData[szIndex].Count;
        cAuctionRegister = new CAuctionRegister[nCount];

        // [0~n] 데이터 추출
        for (int i = 0; i < nCount; i++) {
            // i번째 데이터 추출
            CAuctionRegister cData = new CAuctionRegister(jData, i);

            // 리스트에 추가
            cAuctionRegister[i] = cData;
        }
    }
}
