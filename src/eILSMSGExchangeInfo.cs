/// <summary>
/// Eight Player, ShuffleLock and Exchange triples fill 0 to 23, so slot N starts at 3 times N minus
/// 3; for example, Player3 is 6 and Exchange8 is 23. Select is 24 and Num is 27.
/// </summary>
public enum eILSMSGExchangeInfo
{
    Player1 = 0,

    ShuffleLock1,

    Exchange1,

    Player2,

    ShuffleLock2,

    Exchange2,

    Player3,

    ShuffleLock3,

    Exchange3,

    Player4,

    ShuffleLock4,

    Exchange4,

    Player5,

    ShuffleLock5,

    Exchange5,

    Player6,

    ShuffleLock6,

    Exchange6,

    Player7,

    ShuffleLock7,

    Exchange7,

    Player8,

    ShuffleLock8,

    Exchange8,

    Select,

    ExchangePlayerID,

    RefreshTime,

    Num
}
