/*
 * A confirm dialog for one player exchange. It shows the GP now and after paying, the price, the
 * VIP points gained and how many slots remain. It remembers the transform that opened it, and
 * buying sends OnExchange back to that transform.
 */
using UnityEngine;

public class ILSCtrlPopupExchangeConfirm : ILSCtrl
{
	public UILabel	m_lblContent1;
	public UILabel  m_lblContent2;
	public UILabel	m_lblPrice;
	public UILabel	m_lblVIP;
	public UILabel	m_lblDesc;
	public UIImageButton	m_btnBuy;
	private Transform		m_parent;

	private void OnClickExit()
	{
		transform.gameObject.SetActive( false );
        ILSSingleton<ILSCtrlManager>.inst.ReleaseCollider(gameObject);
	}

	/// <summary>
	/// grade arrives zero-based. With gold 5000 and price 8000, the second line shows -3,000 under
	/// the second color tag instead of the first.
	/// </summary>
	public void SetPopup( Transform parent, int grade, int lockCount )
	{
		m_parent = parent;

        int price = ILSGlobal.m_exchangeGP[grade, lockCount];
 		int gold = ILSSingleton<ILSClubManager>.inst.GetGP();
		string goldStr = ILSSingleton<ILSDataManager>.inst.GetString("item", "GP");

		m_lblContent1.text = m_lblContent2.text =  string.Empty;
		m_lblContent1.text += ILSSingleton<ILSDataManager>.inst.GetString("shop", "beforemoney");
		m_lblContent1.text += "\n";
        m_lblContent1.text += ILSSingleton<ILSDataManager>.inst.GetString("shop", "postmoney");

		m_lblContent2.text += string.Format("{0:n0} {1}", gold, goldStr);
		m_lblContent2.text += "\n";
		m_lblContent2.text += string.Format("{0}{1:n0} {2}", (gold-price) >= 0 ? "[ffffff]" : "[ff0000]", (gold-price), goldStr);

        gameObject.SetActive(true);
        ILSSingleton<ILSCtrlManager>.inst.SetCollider(gameObject);

        m_lblPrice.text = string.Format( "{0} GP", price );
        m_lblVIP.text = string.Format(ILSSingleton<ILSDataManager>.inst.GetString("shop", "getvippoint") , price);
        // The description is filled with the unused slot count. For example, lockCount 3 shows 5.
        m_lblDesc.text = string.Format( ILSSingleton<ILSDataManager>.inst.GetString( "exchange", "desc" ), 8 - lockCount );
	}

    public void OnClickBuy()
    {
        transform.gameObject.SetActive(false);
        ILSSingleton<ILSCtrlManager>.inst.ReleaseCollider(gameObject);

        // The caller's OnExchange still rechecks GP before sending the request.
        m_parent.SendMessage( "OnExchange", true );
    }
};
