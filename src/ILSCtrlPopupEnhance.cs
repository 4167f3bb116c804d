/// <summary>
/// Enhance: a material of the target's licence (or a joker card) adds one to its enhance count.
/// </summary>
public class ILSCtrlPopupEnhance : ILSCtrlPopupMaterial
{
	protected override void SendRequest(int iTargetID, int iMaterialID)
	{
		ILSWebServer.inst.RequestWebServerEnhance(iTargetID, iMaterialID);
	}

	public void OnSuccessEnhance(CPlayer player) { OnSuccess(player); }
}
