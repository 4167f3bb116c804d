using UnityEngine;

/// <summary>
/// Each value is chained from the previous one. Inserting a state shifts every later value, for
/// example Whistle from 28.
/// </summary>
public enum ePlayState : int {
	BeforeKickOff		= 0,
	PlayIng				= BeforeKickOff + 1,
	Goal				= PlayIng + 1,
	GameOver			= Goal + 1,
	HalfTime			= GameOver + 1,
	Celemony			= HalfTime + 1,
	HalfTimeScene		= Celemony + 1,

	/// <summary>
	/// Each set piece uses three consecutive values: Short, then Middle under the plain name, then
	/// Long. The free kicks are 7, 8 and 9.
	/// </summary>
	FreeKick_Short		= HalfTimeScene + 1,	/// 프리킥 Short
	FreeKick			= FreeKick_Short + 1,	/// 프리킥 Middle
	FreeKick_Long		= FreeKick + 1,			/// 프리킥 Long

	IndirectFreeKick_Short		= FreeKick_Long + 1,	/// 간첩 프리킥 Short
	IndirectFreeKick			= IndirectFreeKick_Short + 1,			/// 간첩 프리킥 Middle
	IndirectFreeKick_Long		= IndirectFreeKick + 1,				/// 간첩 프리킥 Long

	ThrowIn_Short		= IndirectFreeKick_Long + 1,	/// 던지기 Short
	ThrowIn				= ThrowIn_Short + 1,			/// 던지기 Middle
	ThrowIn_Long		= ThrowIn + 1,					/// 던지기 Long
	
	Corners_Short		= ThrowIn_Long + 1,				/// 코너킥 Short
	Corners				= Corners_Short + 1,			/// 코너킥 Middle
	Corners_Long		= Corners + 1,					/// 코너킥 Long

	ShortGoalKick		= Corners_Long + 1,			/// 골킥 Short
	GoalKick			= ShortGoalKick + 1,		/// 골킥 Middle
	LongGoalKick		= GoalKick + 1,				/// 골킥 Long

	GK_Catch_Short		= LongGoalKick + 1,			/// GK 캐치 Short
	GK_Catch			= GK_Catch_Short + 1,		/// GK 캐치 Middle
	GK_Catch_Long		= GK_Catch + 1,				/// GK 캐치 Long

	ShortPenaltyKick	= GK_Catch_Long + 1,		/// 페널티킥 Short
	PenaltyKick			= ShortPenaltyKick + 1,		/// 페널티킥 Middle
	LongPenaltyKick		= PenaltyKick + 1,			/// 페널티킥 Long

	Whistle				= LongPenaltyKick + 1,		/// 휘슬
	Card_Yellow			= Whistle + 1,				/// 옐로카드
	Card_Red			= Card_Yellow + 1,			/// 레드카드
	Card_Red_By_Yellow	= Card_Red + 1,				/// 옐로카드 두장

	Injury				= Card_Red_By_Yellow + 1,	/// 부상
	Offside				= Injury + 1,				/// 오프사이드
	ChangePlayer		= Offside + 1,				/// 선수교체

	/// <summary>
	/// Max is 35, one past ChangePlayer at 34.
	/// </summary>
	Max					= ChangePlayer + 1,
};
