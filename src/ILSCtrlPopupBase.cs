using UnityEngine;

/// <summary>
/// A modal popup: Open shows it over the screen, the exit button (OnClickExit) closes it.
/// </summary>
public class ILSCtrlPopupBase : ILSCtrl
{
	protected void Open()
	{
		gameObject.SetActive(true);
		ILSCtrlManager.inst.SetCollider(gameObject);
	}

	protected void OnClickExit()
	{
		gameObject.SetActive(false);
		ILSCtrlManager.inst.ReleaseCollider(gameObject);
	}

	// A name typed for the club's own use: an invalid one is dropped, one the filter changes is
	// refused with client message 1 (as the club name change does).
	public static string GetValidName(UIInput inp)
	{
		string szName = inp.value;
		if (!ILSGlobal.IsValidString(szName))
			return null;
		inp.value = ILSDataManager.inst.ChatFiltering(szName);
		if (inp.value == szName)
			return szName;
		ILSCtrlManager.inst.ActiveMessage(ILSDataManager.inst.GetClientMessage(1));
		return null;
	}
}
