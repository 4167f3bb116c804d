/// <summary>
/// Sixteen formation slots numbered 0 to 15, with GK last; Num is 16.
/// </summary>
internal enum eFMT16Type
{
    FC = 0,
    FL,
    FR,
    AMC,
    AML,
    AMR,
    MC,
    ML,
    MR,
    DMC,
    DML,
    DMR,
    DC,
    DL,
    DR,
    GK,

    Num
};
