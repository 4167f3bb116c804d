/*
 * Reads "AssociationMemberList" from a JSON message into CAssociationMemberList, which counts the
 * entries and creates one twelve-field CAssociationMember per index through the base SetData.
 */
using UnityEngine;
using LitJson;

public class CAssociationMember : CMessageBase {
    private string szIndex = "AssociationMemberList";

    // 생성자
    public CAssociationMember() {
        // 배열변수 초기화
        param = new string[12];
    }

    // 생성자
    public CAssociationMember(JsonData jData) {
        SetData(jData, szIndex, 12);
    }

    // 생성자
    public CAssociationMember(JsonData jData, int nArrayIndex) {
        SetData(jData, szIndex, 12, nArrayIndex);
    }
}

public class CAssociationMemberList {
    public CAssociationMember[] cAssociationMember;
    public int nCount;
    private string szIndex = "AssociationMemberList";
    // 생성자
    public CAssociationMemberList() { }

    // 생성자
    public CAssociationMemberList(JsonData jData) {
        // 개수 얻기
        nCount = jData[szIndex].Count;
        // nCount and the array length stay equal, while the parameterless constructor sets
        // neither, so cAssociationMember stays null and nCount stays 0.
        cAssociationMember = new CAssociationMember[nCount];

        // [0~n] 데이터 추출
        for (int i = 0; i < nCount; i++) {
            // i번째 데이터 추출
            CAssociationMember cData = new CAssociationMember(jData, i);

            // 리스트에 추가
            cAssociationMember[i] = cData;
        }
    }
}
