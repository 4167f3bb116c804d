/*
 * Reads the "AssociationInfoList" part of a JSON message: CAssociationInfoList sizes its array
 * from the entry count and builds one CAssociationInfo per index, each holding 30 string fields
 * filled by the base SetData.
 */
using UnityEngine;
using LitJson;

public class CAssociationInfo : CMessageBase {
    private string szIndex = "AssociationInfoList";

    // 생성자
    public CAssociationInfo() {
        // 배열변수 초기화
        param = new string[30];
    }

    // 생성자
    public CAssociationInfo(JsonData jData) {
        SetData(jData, szIndex, 30);
    }

    // 생성자
    public CAssociationInfo(JsonData jData, int nArrayIndex) {
        // The index picks one element of the list, and 30 matches the param size in the
        // parameterless constructor.
        SetData(jData, szIndex, 30, nArrayIndex);
    }
}

public class CAssociationInfoList {
    public CAssociationInfo[] cAssociationInfo;
    public int nCount;
    private string szIndex = "AssociationInfoList";
    // 생성자
    public CAssociationInfoList() { }

    // 생성자
    public CAssociationInfoList(JsonData jData) {
        // 개수 얻기
        nCount = jData[szIndex].Count;
        cAssociationInfo = new CAssociationInfo[nCount];

        // [0~n] 데이터 추출
        for (int i = 0; i < nCount; i++) {
            // i번째 데이터 추출
            CAssociationInfo cData = new CAssociationInfo(jData, i);

            // 리스트에 추가
            cAssociationInfo[i] = cData;
        }
    }
}
