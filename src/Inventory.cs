/*
 * Reads "InventoryList" from a JSON message: CInventoryList counts the entries and builds one
 * three-field CInventory per index through the base SetData.
 */
using UnityEngine;
using LitJson;

public class CInventory : CMessageBase {
    private string szIndex = "InventoryList";

    // 생성자
    public CInventory() {
        // 배열변수 초기화
        param = new string[3];
    }

    // 생성자
    public CInventory(JsonData jData) {
        SetData(jData, szIndex, 3);
    }

    // 생성자
    public CInventory(JsonData jData, int nArrayIndex) {
        SetData(jData, szIndex, 3, nArrayIndex);
    }
}

public class CInventoryList {
    public CInventory[] cInventory;
    public int nCount;
    private string szIndex = "InventoryList";
    // 생성자
    public CInventoryList() { }

    // 생성자
    public CInventoryList(JsonData jData) {
        // 개수 얻기
        nCount = jData[szIndex].Count;
        // Each element constructor gets the whole message and index i rather than the element
        // itself, and an empty list yields an empty array.
        cInventory = new CInventory[nCount];

        // [0~n] 데이터 추출
        for (int i = 0; i < nCount; i++) {
            // i번째 데이터 추출
            CInventory cData = new CInventory(jData, i);

            // 리스트에 추가
            cInventory[i] = cData;
        }
    }
}
