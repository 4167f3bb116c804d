/// <summary>
/// Eight audio slots numbered 0 to 7, with Count equal to 8.
/// </summary>
public enum eILSLiveAudioSource
{
    WhistleShot = 0,

    WhistleLong,

    WhistleTwo,

    CrowdBG1_Shot,

    CrowdBG2_Long,

    CrowdGoal,

    CrowdJeer,

    CrowdBG2_Long_Clone,

    Count
}
