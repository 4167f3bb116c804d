/// <summary>
/// PlayerLicenseBaseID is 0, so PlayerRegisterN equals N for 1 to 10, and Num is 11.
/// </summary>
public enum eILSMSGCollectionPlayer
{
    PlayerLicenseBaseID = 0,

    PlayerRegister1,

    PlayerRegister2,

    PlayerRegister3,

    PlayerRegister4,

    PlayerRegister5,

    PlayerRegister6,

    PlayerRegister7,

    PlayerRegister8,

    PlayerRegister9,

    PlayerRegister10,

    Num
}
