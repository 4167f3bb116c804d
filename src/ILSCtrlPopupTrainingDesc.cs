/*
 * Describes one training slot of a player and offers retraining, early completion and socket
 * expansion for it. SetPopup reads the slot's camp, remaining time, upgrade level and socket card
 * from the player's param array, then fills the ability and cost labels. It also keeps the parent
 * so retraining can call back into it. Retraining and early completion first open a GP price popup
 * that is given the handler name OnPopupReTraining or OnPopupImmediately; those handlers close
 * this popup, recheck GP and then act. Socket expansion goes through a confirm popup that answers
 * to OnPopupOK.
 */
using UnityEngine;

public class ILSCtrlPopupTrainingDesc : ILSCtrl 
{	
	/// <summary>
	/// Fixed GP cost of retraining, shown in the cost label and checked before calling the parent.
	/// </summary>
	const int nReTrainingGP = 30;

	public UILabel m_lblName;
	public UILabel m_lblContent1;
	public UILabel m_lblContent2;
	public UILabel m_lblContent2Title;

	public ILSCtrlFieldItemTraining	m_ctrlItem;
	protected Transform				m_parent;
	protected int					m_socketIndex;

	public UIImageButton m_btnReTraining;
	public UIImageButton m_btnImmediately;
	public UIButtonMessage m_btnSocketExpantion;
	
	/// <summary>
	/// Socket card ID of the slot; -1 means no socket, which shows the expansion button when the
	/// inventory holds sockets.
	/// </summary>
	int	m_iSocket;
	int m_iPlayerGrade;
	int m_iCardType;
	
	protected int m_playerID = -1;
	
	public void OnClickExit()
	{
		ILSCtrlPopupSocketInfo ctrl = (ILSCtrlPopupSocketInfo)ILSCtrlManager.inst.GetCtrl(eCtrl.PopupSocketInfo);
		if(ctrl)
		{
			ctrl.OnClickExit();
		}
		
		transform.gameObject.SetActive(false);
		ILSCtrlManager.inst.ReleaseCollider(gameObject);
	}

	void OnClickReTraining()
	{
		ILSCtrlPopupPriceGP popupPriceGP = (ILSCtrlPopupPriceGP)ILSCtrlManager.inst.GetCtrl(eCtrl.PopupPriceGP);
		if(popupPriceGP)
		{
			string strLabel = ILSDataManager.inst.GetString("label", "e158") ;
			popupPriceGP.SetPopup(transform, strLabel, ILSDataManager.inst.GetString("label", "reTraining"), nReTrainingGP, "OnPopupReTraining"); 
		}
	}

	void OnPopupReTraining()
	{
		OnClickExit();
		if(ILSClubManager.inst.GetGP() < nReTrainingGP)
		{
			ILSCtrlManager.inst.ActivePopup(101, null, ePopupType.Confirm, ILSDataManager.inst.GetPopupMessage("notEnoughGP") );
		}
		else
		{
			// Retraining reuses the parent's field-click handler for this slot index.
			m_parent.SendMessage("OnClickTrainingField", m_socketIndex);
		}
	}

	int CalcImmediateGP()
	{
		CPlayer player		= ILSClubManager.inst.GetPlayerbyPlayerID(m_playerID);
		
		// Time left is the stored update time plus the last card update time minus now, floored at
		// 0; e.g. 5400 + 100 - 500 gives 5000 seconds, which truncates to hour 1.
		float fTime			= System.Math.Max(0, System.Convert.ToInt32(player.param[(int)ePlayerData.TrainingUpDateTime]) + ILSCardManager.m_fLastUpdateTime - Time.time);
		int nHour			= (int)(fTime/3600f);
		
		int	nPos			= -1;
		
		for(int i = 0; i < ILSGlobal.m_trainingImmediateGP.Length; i++)
		{
			// Takes the first tier whose hour limit is above the hours left; e.g. with limits 1,
			// 6, 24 and 5 hours left, tier 1 is chosen.
			if(nHour < ILSGlobal.m_trainingImmediateTime[i])
			{
				nPos = i;
				break;
			}
		}
		
		return ILSGlobal.m_trainingImmediateGP[nPos];
	}

	void OnClickImmediately()
	{
		ILSCtrlPopupPriceGP popupPriceGP = (ILSCtrlPopupPriceGP)ILSCtrlManager.inst.GetCtrl(eCtrl.PopupPriceGP);
		if(popupPriceGP)
		{
			popupPriceGP.SetPopup(transform, ILSDataManager.inst.GetString("label", "immediate"),
											ILSDataManager.inst.GetString("label", "immediateDesc"),  
											CalcImmediateGP(), "OnPopupImmediately"); 
		}
	}
	
	void OnPopupImmediately()
	{
		OnClickExit();
		// The price is computed again because time has passed since the price popup showed it.
		if(ILSClubManager.inst.GetGP() < CalcImmediateGP())
		{
			ILSCtrlManager.inst.ActivePopup(101, null, ePopupType.Confirm, ILSDataManager.inst.GetPopupMessage("notEnoughGP") );
		}
		else
		{
			ILSWebServer.inst.RequestWebServerTrainingCampEarlyComplete(m_playerID);
		}
	}

	void OnClickSocketInfo() 
	{
		ILSCtrlPopupSocketInfo ctrl = (ILSCtrlPopupSocketInfo)ILSCtrlManager.inst.GetCtrl(eCtrl.PopupSocketInfo);
		if(ctrl)
		{
			ctrl.SetSocketInfo(eILSSocketType.Training, m_playerID, m_iPlayerGrade, m_iSocket, m_socketIndex, m_iCardType);
		}
	}

	public void SetPopup(Transform parent, int playerID, int type, eILSFormation curFmt)
	{
		m_parent		= parent;
		m_playerID		= playerID;
		m_socketIndex	= type;

		CPlayer player = ILSClubManager.inst.GetPlayerbyPlayerID(m_playerID);

		// Each slot's fields sit AddtionalOffset entries apart in param, so the slot index type
		// selects them as an offset from the slot-one fields.
		int nCamp		= System.Convert.ToInt32(player.param[(int)ePlayerData.Slot1Country 		+ (type * (int)ePlayerData.AddtionalOffset)]);
		int nRemainTime	= System.Convert.ToInt32(player.param[(int)ePlayerData.SocketUpDateTime0 	+ (type * (int)ePlayerData.AddtionalOffset)]);
		int nLvNode		= System.Convert.ToInt32(player.param[(int)ePlayerData.Slot1Upgraded 		+ (type * (int)ePlayerData.AddtionalOffset)]);
		
		m_iSocket 		= System.Convert.ToInt32(player.param[(int)ePlayerData.Socket1CardID 		+ (type * (int)ePlayerData.AddtionalOffset)]);
		m_iCardType		= System.Convert.ToInt32(player.param[(int)ePlayerData.CardType]);
		m_iPlayerGrade	= System.Convert.ToInt32(player.param[(int)ePlayerData.Grade]);
		
		m_ctrlItem.SetData(nCamp, nRemainTime, nLvNode, m_iSocket, m_iCardType, m_iPlayerGrade);
		
		sDataTraining dt= ILSDataManager.inst.GetTraingCamp(nCamp);
		m_lblName.text	= string.Format( "{0}", ILSDataManager.inst.GetString("nation", dt.iNation));
		
		if(m_iSocket == -1)
		{
			int count = ILSClubManager.inst.GetInvenCount((int)eILSInventory.Socket );
			m_btnSocketExpantion.gameObject.SetActive(count != 0? true : false);
		}
		else
		{
			m_btnSocketExpantion.gameObject.SetActive(false);			
			ILSCtrlPopupSocketInfo ctrl = (ILSCtrlPopupSocketInfo)ILSCtrlManager.inst.GetCtrl(eCtrl.PopupSocketInfo);
			if(ctrl && ctrl.gameObject.activeInHierarchy)
			{
				ctrl.SetSocketInfo(eILSSocketType.Training, m_playerID, m_iPlayerGrade, m_iSocket, m_socketIndex, m_iCardType);
			}

			// The socket-enhance buff notice appears only while the popup is not yet active, so
			// refreshing an open popup does not repeat it.
			if(ILSClubManager.inst.IsEnableBuff(eILSBuffEventID.SocketEnhance) &&
				!gameObject.activeInHierarchy)
			{
				ILSCtrlPopupBuffDisplay popupBuff = (ILSCtrlPopupBuffDisplay)ILSCtrlManager.inst.GetCtrl(eCtrl.PopupBuffDisplay);
				popupBuff.SetPopupEventBuff(eILSBuffEventID.SocketEnhance, 0.5f);
			}
		}

		// The ability array is zeroed and filled by CalcTrainingAbility; only non-zero entries are
		// listed, one per line, with a plus sign on positive values, e.g. 2.5 shows as "+2.5" and
		// -1 as "-1.0".
		float[]fAbility = new float[(int)eILSAbilityType.End];
		for(int i = 0; i < (int)eILSAbilityType.End; i++)
		{
			fAbility[i] = 0;
		}
		ILSGlobal.CalcTrainingAbility(ref fAbility, nCamp, nRemainTime, nLvNode, m_iSocket, m_iCardType);
		
		m_lblContent1.text = string.Empty;
		int j = 0;
		int c = 0;
		for(; j < (int)eILSAbilityType.End; j++)
		{
			if(fAbility[j] != 0f)
			{
				if(c != 0) 		{m_lblContent1.text += "\n";}
				m_lblContent1.text += ILSDataManager.inst.GetString("ability", j) + " " + string.Format("{0}{1:F1}", fAbility[j] < 0? string.Empty : "+", fAbility[j]);
				c++;
			}
		}

		// A remaining time and upgrade level of 0 means training is under way: the ability text is
		// replaced, and early completion at its current GP price is offered instead of retraining.
		if(nRemainTime == 0 && nLvNode == 0)
		{
			m_lblContent1.text = ILSDataManager.inst.GetString("player", "training") + "...";

			m_btnImmediately.gameObject.SetActive(true);
			m_btnReTraining.gameObject.SetActive(false);
			m_lblContent2Title.text = ILSDataManager.inst.GetString("label", "immediatelyCost");
			m_lblContent2.text		= string.Format( "{0:n0} GP", CalcImmediateGP() );
		}
		else
		{
			m_btnReTraining.gameObject.SetActive(true);
			m_btnImmediately.gameObject.SetActive(false);
			m_lblContent2Title.text = ILSDataManager.inst.GetString("label", "retrainingCost");
			m_lblContent2.text		= string.Format( "{0:n0} GP", nReTrainingGP);
		}
		
		gameObject.SetActive(true);
		ILSCtrlManager.inst.SetCollider(gameObject);
	}
	
	void OnClickSocketExpantion()
	{
		int count = ILSClubManager.inst.GetInvenCount((int)eILSInventory.Socket );

		// Handle 0 sends the answer to OnPopupOK, which asks the server to expand this slot's
		// socket.
		ILSCtrlManager.inst.ActivePopup(0, gameObject, ePopupType.Confirm, 
										string.Format(ILSDataManager.inst.GetPopupMessage("socketExtention"), count ));
	}

	void OnPopupOK(int handle)
	{
		if(handle == 0)
		{
			ILSWebServer.inst.RequestWebServerSocketExpansion( m_playerID, (int)eILSSocketType.Training, m_socketIndex);
		}
	}	
}
