// Stand-in for the in-app purchase store plugin: a purchase stays unpaid, so purchasedSuccessful is never sent.
using UnityEngine;

public class InAppStore : MonoBehaviour
{
	public void purchaseProduct(string szProductID, string developerPayLoad) { }
}

public class Purchase
{
	public string payload;
	public string orderId;
	public string json;
	public string purchaseToken;
}
