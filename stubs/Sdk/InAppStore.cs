// Stand-in for the in-app purchase store plugin: a purchase stays unpaid unless `paid` is set (by a test), then purchasedSuccessful is sent to this object.
using System;
using UnityEngine;

public class InAppStore : MonoBehaviour
{
	public bool paid;

	public void purchaseProduct(string szProductID, string developerPayLoad)
	{
		if (!paid) return;
		string szOrder = Guid.NewGuid().ToString();
		Purchase purchase = new Purchase { payload = developerPayLoad, orderId = szOrder, purchaseToken = szOrder,
			json = string.Format("{{\"orderId\":\"{0}\",\"productId\":\"{1}\",\"developerPayload\":\"{2}\"}}", szOrder, szProductID, developerPayLoad) };
		SendMessage("purchasedSuccessful", purchase, SendMessageOptions.DontRequireReceiver);
	}
}

public class Purchase
{
	public string payload;
	public string orderId;
	public string json;
	public string purchaseToken;
}
