/// <summary>
/// Achievement1 is 0, so each AchievementN has the value N minus 1; for example, Achievement40 is
/// 39 and Achievement88 is 87. Count follows at 88, equal to the number of achievements. Adding a
/// member before Count moves Count up by one, and inserting one mid-list shifts the value of every
/// later achievement.
/// </summary>
public enum eILSGPGSAchievement
{
    Achievement1 = 0,

    Achievement2,

    Achievement3,

    Achievement4,

    Achievement5,

    Achievement6,

    Achievement7,

    Achievement8,

    Achievement9,

    Achievement10,

    Achievement11,

    Achievement12,

    Achievement13,

    Achievement14,

    Achievement15,

    Achievement16,

    Achievement17,

    Achievement18,

    Achievement19,

    Achievement20,

    Achievement21,

    Achievement22,

    Achievement23,

    Achievement24,

    Achievement25,

    Achievement26,

    Achievement27,

    Achievement28,

    Achievement29,

    Achievement30,

    Achievement31,

    Achievement32,

    Achievement33,

    Achievement34,

    Achievement35,

    Achievement36,

    Achievement37,

    Achievement38,

    Achievement39,

    Achievement40,

    Achievement41,

    Achievement42,

    Achievement43,

    Achievement44,

    Achievement45,

    Achievement46,

    Achievement47,

    Achievement48,

    Achievement49,

    Achievement50,

    Achievement51,

    Achievement52,

    Achievement53,

    Achievement54,

    Achievement55,

    Achievement56,

    Achievement57,

    Achievement58,

    Achievement59,

    Achievement60,

    Achievement61,

    Achievement62,

    Achievement63,

    Achievement64,

    Achievement65,

    Achievement66,

    Achievement67,

    Achievement68,

    Achievement69,

    Achievement70,

    Achievement71,

    Achievement72,

    Achievement73,

    Achievement74,

    Achievement75,

    Achievement76,

    Achievement77,

    Achievement78,

    Achievement79,

    Achievement80,

    Achievement81,

    Achievement82,

    Achievement83,

    Achievement84,

    Achievement85,

    Achievement86,

    Achievement87,

    Achievement88,

    Count
}
