/// <summary>
/// Slots: GK is 0, five each of DF, DMF, MF, AMF and ST fill 1 to 25, Sub0 to Sub6 take 26 to 32,
/// then TrainingCamp is 999 and Reserve 1000 to JokerCard 1002.
/// </summary>
public enum eILSFormation
{
    GK = 0,

    DF0,

    DF1,

    DF2,

    DF3,

    DF4,

    DMF0,

    DMF1,

    DMF2,

    DMF3,

    DMF4,

    MF0,

    MF1,

    MF2,

    MF3,

    MF4,

    AMF0,

    AMF1,

    AMF2,

    AMF3,

    AMF4,

    ST0,

    ST1,

    ST2,

    ST3,

    ST4,

    Sub0,

    Sub1,

    Sub2,

    Sub3,

    Sub4,

    Sub5,

    Sub6,

    TrainingCamp = 999,

    Reserve = 1000,

    EXPCard,

    JokerCard
}
