/*
 * Reads the "AdvertisementList" part of a JSON message: CAdvertisementList takes its element count
 * and builds one CAdvertisement per index, and the base SetData fills each one with four fields.
 */
using UnityEngine;
using LitJson;

public class CAdvertisement : CMessageBase {
    private string szIndex = "AdvertisementList";

    // 생성자
    public CAdvertisement() {
        // 배열변수 초기화
        param = new string[4];
    }

    // 생성자
    public CAdvertisement(JsonData jData) {
        SetData(jData, szIndex, 4);
    }

    // 생성자
    public CAdvertisement(JsonData jData, int nArrayIndex) {
        SetData(jData, szIndex, 4, nArrayIndex);
    }
}

public class CAdvertisementList {
    public CAdvertisement[] cAdvertisement;
    public int nCount;
    private string szIndex = "AdvertisementList";
    // 생성자
    public CAdvertisementList() { }

    // 생성자
    public CAdvertisementList(JsonData jData) {
        // 개수 얻기
        nCount = jData[szIndex].Count;
        // With zero entries the array is empty and the loop is skipped, and each element gets the
        // whole message plus index i.
        cAdvertisement = new CAdvertisement[nCount];

        // [0~n] 데이터 추출
        for (int i = 0; i < nCount; i++) {
            // i번째 데이터 추출
            CAdvertisement cData = new CAdvertisement(jData, i);

            // 리스트에 추가
            cAdvertisement[i] = cData;
        }
    }
}
