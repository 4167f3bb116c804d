/*
 * Runs the reward pick shown after a live match. On enable it resets the panel, refreshes the buff
 * notices and starts BeginReward, which fills three reward slots from the first match result's
 * params. In auto mode it picks a random slot at once and exits once at least three seconds have
 * passed and the server result has arrived. In manual mode it replays the animation until the
 * first choice button is active, then counts down ten seconds and picks at random if the player
 * has not. OnClickReward sends the request and starts BeginEffectScene_Result, which waits on
 * bSuccessResult, set by OnSeccessReceiveItem, and m_iCount decides whether a second pick is
 * offered.
 */
using UnityEngine;
using System.Collections;
using ILoveSoccer;

public class ILSPanelLiveReward : ILSPanel
{
	/// <summary>
	/// One preview per reward slot. Indexes 0 to 2 line up with m_pfRewardItem, m_btnRewardBack and
	/// m_trmSelectAssistPanel, and every array needs at least three entries because the loops run i
	/// from 0 to 2.
	/// </summary>
	public ILSCtrlRewardItem[]	m_trmPreviewItem;
	public ILSCtrlRewardItem[]	m_pfRewardItem;				// 보상 아이템창
	public ILSButtonMessage[]	m_btnRewardBack;			// 보상 선택창
	public Transform[]			m_trmSelectAssistPanel;		// 연승 보조
	public UILabel				m_lblSelect;
	public ILSButtonMessage		m_btnOneMore;
	public ILSButtonMessage		m_btnExit;
	public Material[]			MaterialReward3D;			// 보상 아이템 3D 머터리얼

	/// <summary>
	/// Counts picks made since the panel was enabled. OnSeccessReceiveItem shows One More and Exit
	/// after the first pick (1), and only Exit after the second (2).
	/// </summary>
	protected int		m_iCount = 0;						// 보상 보기 횟수
	/// <summary>
	/// -1 means nothing has been picked yet. OnClickOneMore reads it to keep the already chosen
	/// slot's button hidden.
	/// </summary>
	protected int		m_iRewardIndex = -1;				// 선택한 보상
	/// <summary>
	/// Cleared by OnClickReward and set by OnSeccessReceiveItem; both coroutines poll it to learn
	/// that the server answered.
	/// </summary>
	private bool		bSuccessResult = false;				// 아이템 받기 성공

	/// <summary>
	/// Leaves the panel the same way the back button does; used by the auto exit and when a reward
	/// request fails.
	/// </summary>
	private void OnClickExit()
	{
		ILSCtrlBackButton backButton = ILSSingleton<ILSCtrlManager>.inst.GetCtrl(eCtrl.BackButton) as ILSCtrlBackButton;
		backButton.OnClickBack();
	}

	protected override void OnEnable()
	{
		base.OnEnable();

		// 채팅창 Off
		ILSCtrlPopupChatting	cPopupChatting	= ILSSingleton<ILSCtrlManager>.inst.GetCtrl(eCtrl.PopupChatting) as ILSCtrlPopupChatting;
		if(cPopupChatting.gameObject.active == true) {
			cPopupChatting.OnClickExit();
		}

		// Resets the pick state so each enable starts a fresh round; every slot stays hidden until
		// BeginReward and the animation reveal it.
		m_iRewardIndex	= -1;
		m_iCount		= 0;
		m_btnOneMore.gameObject.SetActive(false);
		m_btnExit.gameObject.SetActive(false);
		m_lblSelect.gameObject.SetActive(false);
		bClikced		= false;
		for(int i = 0; i < 3; ++i) {
			m_trmPreviewItem[i].gameObject.SetActive(false);
			m_pfRewardItem[i].gameObject.SetActive(false);
			m_btnRewardBack[i].gameObject.SetActive(false);
			m_trmSelectAssistPanel[i].gameObject.SetActive(false);
		}

		// 프리미엄 버프 명단에서 해당 부분 삭제
		ILSCtrlPopupBuffDisplay cPopupBuffDisplay = ILSSingleton<ILSCtrlManager>.inst.GetCtrl(eCtrl.PopupBuffDisplay) as ILSCtrlPopupBuffDisplay;
		// Clears every buff notice before adding back only the ones that apply to this result.
		cPopupBuffDisplay.OnSetDisableAll();

		// 프리미엄 버프 명단에 추가
		if(ILSSingleton<ILSClubManager>.inst.IsEnableBuff(eILSBuffEventID.MatchResultSP) == true) {
			cPopupBuffDisplay.SetPopupEventBuff(eILSBuffEventID.MatchResultSP, 0f);
		}

		// 가문 버프
		int		iBuffCount	= ILSSingleton<ILSClubManager>.inst.GetAssociationBuffSP();
		if(iBuffCount != 0) {
			cPopupBuffDisplay.SetPopupAssosiationBuff(10001, iBuffCount, 0.3f);
		}

		// 코루틴 시작
		StartCoroutine("BeginReward");
	}

	public IEnumerator BeginReward()
	{
		float	fTime	= 0;

		// 로딩 Off
		ILSCtrlLoading	cCtrlLoading	= ILSSingleton<ILSCtrlManager>.inst.GetCtrl(eCtrl.Loading) as ILSCtrlLoading;
		cCtrlLoading.LoadingCloseForce();
		
		// 보상 값 설정
		for(int i = 0; i < 3; ++i) {
			// Each reward takes four consecutive params starting at index 9: item ID, item type, count,
			// param. For i = 2 that is params 17 to 20, so the result must carry at least 21
			// params.
			string	strItemID	= ILSLiveManager.cMatchResultList.cMatchResult[0].param[9  + (4 * i)];
			string	strItemType	= ILSLiveManager.cMatchResultList.cMatchResult[0].param[10 + (4 * i)];
			string	strNumb	= ILSLiveManager.cMatchResultList.cMatchResult[0].param[11 + (4 * i)];
			string	strParam	= ILSLiveManager.cMatchResultList.cMatchResult[0].param[12 + (4 * i)];

			// 미리보기 아이템
			m_trmPreviewItem[i].SetPreviewItem(System.Convert.ToInt32(strItemType), MaterialReward3D);

			// 보상
			CReceiveItem	cReceiveItem	= new CReceiveItem();
			cReceiveItem.param[0]			= strItemID;
			cReceiveItem.param[7]			= strNumb;
			cReceiveItem.param[8]			= strParam;
			m_pfRewardItem[i].SetReceiveItem(eILSReceiveItemType.eMatchReward, cReceiveItem);
		}

		// AutoEnable이면 바로 포상
		if(ILSSingleton<ILSLiveManager>.inst.IsAutoEnable() == true) {
			// Random.Range with int arguments excludes the upper bound, so idx is 0, 1 or 2.
			OnClickReward(Random.Range(0, 3));
		}
		// 수동이면..
		else {
			// 애니 재생
			Animation	anim	= this.gameObject.GetComponent<Animation>();
			anim.Play();

			// 스킵버튼 O
			for(;;) {
				// Waits for the first choice button to become active, replaying the animation
				// every 3 seconds until then, before the countdown starts.
				if(m_btnRewardBack[0].gameObject.active == true) {
					break;
				}

				fTime	+= Time.deltaTime;
				if(fTime > 3.0f) {
					anim.Play();
					fTime	= 0;
				}
				yield return null;
			}
		}

		// AutoEnable이면 바로 종료
		if(ILSSingleton<ILSLiveManager>.inst.IsAutoEnable() == true) {
			fTime	= 0;
			// Exiting needs both conditions: three seconds have passed and the reward result has
			// arrived. If auto is switched off meanwhile, the coroutine ends and the panel stays
			// open for manual use.
			while(fTime < 3.0f || !bSuccessResult) {
				if(ILSSingleton<ILSLiveManager>.inst.IsAutoEnable() == false) {
					yield break;
				}

				fTime	+= Time.deltaTime;
				yield return null;
			}
			OnClickExit();
		} else {
			// 선택하세요 글 On
			m_lblSelect.gameObject.SetActive(true);
			fTime	= 0;
			while(fTime < 10.0f) {
				// Shows the seconds left; for example, at fTime 2.4 it shows 7. The loop ends
				// after 10 seconds.
				m_lblSelect.text	= string.Format("{0}.. ({1})", ILSSingleton<ILSDataManager>.inst.GetString("label", "e32"), 9 - (int)fTime);
				fTime				+= Time.deltaTime;
				yield return null;
			}
			// No pick was made in time, so one is chosen at random. An earlier click calls
			// OnClickReward, which stops this coroutine before it can reach this line.
			OnClickReward(Random.Range(0, 3));
		}

		// 종료 (서버에서 아이템 보상이 오면..)
		yield break;
	}

	private void OnClickReward(int idx)
	{
		// AutoEnable이 Off이면 코루틴 종료
		if(ILSSingleton<ILSLiveManager>.inst.IsAutoEnable() == false) {
			// In manual mode the countdown must stop so it cannot make a second random pick. In
			// auto mode BeginReward keeps running, because it still has to handle the exit.
			StopCoroutine("BeginReward");
		}

		// 설정
		m_iRewardIndex	= idx;
		m_lblSelect.gameObject.SetActive(false);
		for(int i = 0; i < 3; ++i) {
			m_trmSelectAssistPanel[i].gameObject.SetActive(false);
		}
		++m_iCount;
		bSuccessResult	= false;

		// 신청
		ILSSingleton<ILSWebServer>.inst.RequestWebServerMatchReward(ILSLiveTeam.m_OpponentTeam.eMatchType, ILSLiveTeam.m_OpponentTeam.iClubID , m_iRewardIndex);

		// 코루틴 시작
		StartCoroutine("BeginEffectScene_Result");
	}

	private void OnClickOneMore()
	{
		bClikced	= false;
		m_lblSelect.gameObject.SetActive(true);
		m_btnOneMore.gameObject.SetActive(false);
		m_btnExit.gameObject.SetActive(false);
		for(int i = 0; i < 3; ++i) {
			// Offers again only the two slots not yet chosen, since m_iRewardIndex still holds the
			// first pick.
			if(m_iRewardIndex != i) {
				m_btnRewardBack[i].gameObject.SetActive(true);
				m_trmSelectAssistPanel[i].gameObject.SetActive(true);
			}
		}
		m_lblSelect.text	= string.Format("{0}", ILSSingleton<ILSDataManager>.inst.GetString("label", "e32"));
	}

	private void OnClickPopupOneMore()
	{
		if(ILSSingleton<ILSLiveManager>.inst.IsAutoEnable() == false) {
			ILSCtrlPopupPriceGP		cCtrlPopupPriceGP = ILSSingleton<ILSCtrlManager>.inst.GetCtrl(eCtrl.PopupPriceGP) as ILSCtrlPopupPriceGP;
			if(cCtrlPopupPriceGP) {
		        // Asks for a price confirmation of 10 and names OnClickOneMore as the callback to
		        // run on this transform.
		        cCtrlPopupPriceGP.SetPopup(this.transform, ILSSingleton<ILSDataManager>.inst.GetString("label", "e124"), ILSSingleton<ILSDataManager>.inst.GetString("label", "e125"), 10, "OnClickOneMore");
			}
		}
	}

	public void OnSeccessReceiveItem(CReceiveItemList cReceiveItemList)
	{
		// m_iRewardIndex picks the slot chosen in OnClickReward, and each received item is written
		// into that same slot in turn.
		m_pfRewardItem[m_iRewardIndex].gameObject.SetActive(true);
		for(int i = 0; i < cReceiveItemList.nCount; ++i) {
			m_pfRewardItem[m_iRewardIndex].SetReceiveItem(eILSReceiveItemType.eMatchReward, cReceiveItemList.cReceiveItem[i]);
		}

		if(m_iCount == 1) {
			m_btnOneMore.gameObject.SetActive(true);
			m_btnExit.gameObject.SetActive(true);
		} else if(m_iCount == 2) {
			m_btnOneMore.gameObject.SetActive(false);
			m_btnExit.gameObject.SetActive(true);
		}

		bSuccessResult	= true;
	}

	public void OnFailedReceiveItem()
	{
		OnClickExit();
	}

	/// <summary>
	/// Hides all choice buttons, waits until the server result arrives, plays the open sound, then
	/// holds for one second.
	/// </summary>
	public IEnumerator BeginEffectScene_Result()
	{
		float	fTime	= 0;

		// 보상 다 끄기
		for(int i = 0; i < 3; ++i) {
			m_btnRewardBack[i].gameObject.SetActive(false);
		}

		// 아이템 결과 올때까지 대기
		while(!bSuccessResult) {
			yield return null;
		}

		// 보상 OpenEffect
		ILSSingleton<ILSAudioManager>.inst.PlayAudioClip(eILSAudioClip.GetEnd, 1.0f, 1.0f);

		// 보상에 대한 딜레이
		while(fTime < 1.0f) {
			fTime	+= Time.deltaTime;
			yield return null;
		}

		yield break;
	}

	private static bool	bClikced	= false;
}
