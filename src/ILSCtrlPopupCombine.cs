using System;

/// <summary>
/// Combine: two cards of one grade make a new card, one grade up, for the price list's CombineSP.
/// </summary>
public class ILSCtrlPopupCombine : ILSCtrlPopupMaterial
{
	protected override int GetPrice()
	{
		return Convert.ToInt32(ILSClubManager.inst.m_cPriceInfo.param[(int)eILSMSGPriceChangeInfo.CombineSP]);
	}

	protected override void SendRequest(int iTargetID, int iMaterialID)
	{
		ILSWebServer.inst.RequestWebServerCombine(iTargetID, iMaterialID);
	}

	public void OnSuccessCombine(CPlayer player) { OnSuccess(player); }
}
