/// <summary>
/// Three advertisement types numbered 0, 1 and 2 in declared order.
/// </summary>
public enum eILSAdvertisement
{
    UnityADS = 0,

    KakaoADPlus,

    IranAD
}
