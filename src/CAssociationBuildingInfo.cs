/*
 * Holds one "AssociationBuildingInfo" record of 13 string fields, read from a JSON message by the
 * base SetData, and no list class wraps it.
 */
using UnityEngine;
using LitJson;

public class CAssociationBuildingInfo : CMessageBase {
    private string szIndex = "AssociationBuildingInfo";

    // 생성자
    public CAssociationBuildingInfo() {
        // 배열변수 초기화
        param = new string[13];
    }

    // 생성자
    public CAssociationBuildingInfo(JsonData jData) {
        SetData(jData, szIndex, 13);
    }

    // 생성자
    public CAssociationBuildingInfo(JsonData jData, int nArrayIndex) {
        SetData(jData, szIndex, 13, nArrayIndex);
    }
}
