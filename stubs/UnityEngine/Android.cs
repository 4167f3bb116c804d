// Stand-in for the Unity engine: the Android Java bridge; UnityPlayer's currentActivity plays the phone and answers the ILSAndroidManager object.
using System;

namespace UnityEngine
{
	public class AndroidJavaObject
	{
		static readonly string s_szDevice = Guid.NewGuid().ToString();
		readonly string m_szClass;
		public AndroidJavaObject(string className) { m_szClass = className; }
		public T GetStatic<T>(string fieldName)
		{
			return m_szClass == "com.unity3d.player.UnityPlayer" && fieldName == "currentActivity" ? (T)(object)new AndroidJavaObject(fieldName) : default(T);
		}
		public void Call(string methodName, params object[] args)
		{
			if (m_szClass != "currentActivity") { Debug.Log(m_szClass + "." + methodName); return; }
			switch (methodName)
			{
				case "UUID": Answer("AndroidUUID", Uuid()); break;
				case "PhoneInfo": Answer("AndroidPhoneInfo", "{\"DeviceID\":\"" + s_szDevice + "\",\"PhoneNumber\":\"\",\"NetworkCountry\":\"us\"}"); break;
				case "FCMRegister": Answer("FCMRegisterID", Guid.NewGuid().ToString("N")); break;
				// The messenger SDK reports 0 once the invitation link is sent.
				case "InviteKakaoLink": Answer("KakaoLink", "0"); break;
				case "BuyGP": Answer("PurchaseResultInfo", "{\"Result\":\"1\",\"Repair\":\"0\",\"OrderId\":\"\",\"DeveloperPayload\":\"\",\"purchaseData\":\"\",\"signature\":\"\"}"); break;
				default: Debug.Log("currentActivity." + methodName + " (" + string.Join(", ", args) + ")"); break;
			}
		}
		// The app's device UUID, kept in its storage as the phone keeps it.
		static string Uuid()
		{
			string path = System.IO.Path.Combine(Application.persistentDataPath, "uuid");
			if (!System.IO.File.Exists(path))
				System.IO.File.WriteAllText(path, Guid.NewGuid().ToString());
			return System.IO.File.ReadAllText(path);
		}
		static void Answer(string message, string arg)
		{
			GameObject go = GameObject.Find("ILSAndroidManager");
			if (go) go.SendMessage(message, arg);
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }
	}
}
