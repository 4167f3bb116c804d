using UnityEngine;
using LitJson;

/// <summary>
/// One chat message read from "ChatList", held as twelve string fields.
/// </summary>
public class CChat : CMessageBase {
    private string szIndex = "ChatList";

    // 생성자
    public CChat() {
        // 배열변수 초기화
        param = new string[12];
    }

    // 생성자
    public CChat(JsonData jData) {
        // Twelve must match the default constructor's array size.
        SetData(jData, szIndex, 12);
    }

    // 생성자
    public CChat(JsonData jData, int nArrayIndex) {
        SetData(jData, szIndex, 12, nArrayIndex);
    }
}

/// <summary>
/// Wraps every element of "ChatList" in input order.
/// </summary>
public class CChatList {
    public CChat[] cChat;
    public int nCount;
    private string szIndex = "ChatList";
    // 생성자
    public CChatList() { }

    // 생성자
    public CChatList(JsonData jData) {
        // 개수 얻기
        nCount = jData[szIndex].Count;
        // Sized from the JSON count; an empty array gives zero messages.
        cChat = new CChat[nCount];

        // [0~n] 데이터 추출
        for (int i = 0; i < nCount; i++) {
            // i번째 데이터 추출
            CChat cData = new CChat(jData, i);

            // 리스트에 추가
            cChat[i] = cData;
        }
    }
}
