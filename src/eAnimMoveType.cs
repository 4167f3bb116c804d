/// <summary>
/// Movement animation IDs. Outfield moves are below 10000 and goalkeeper idles start at 10000, so a
/// range check can split them.
/// </summary>
public enum eAnimMoveType
{
    IDLE = 0,
    IDLE_DEFENCE = 1,
    MOVE_SIDE = 1000,	// 좌우 이동
    MOVE_BACK = 2000,	// 후진
    MOVE_DRIBBLE = 3000,	// 드리블

    GK_IDLE = 10000,    // GK idle 기본
    GK_IDLE_DANGER = 10100,    // GK idle 불안한 상태?
    GK_IDLE_BALL = 10200    // GK idle 공 들고
}
