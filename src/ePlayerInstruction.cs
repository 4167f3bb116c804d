using UnityEngine;

/// <summary>
/// Values count up implicitly from AttackLineHeight at 0. End is 18, the number of instructions, so
/// keep it last.
/// </summary>
enum ePlayerInstruction : int {
	AttackLineHeight,		/// 공격라인 높이
	AttackLineWidth,		/// 공격라인 폭
	DribbleRating,			/// 드리블 가중치
	AttackDirection,		/// 공격 방향
	ThroughPassRating,		/// 공간침투 패스 가중치
	CrossRating,			/// 크로스 가중치
	CrossFrom,				/// 크로스 출발 방향
	CrossTo,				/// 크로스 도착 방향
	PassType,				/// 패스정책 ( 짧고 안전한 패스 / 길고 위험한 패스 )
	OverlapRating,			/// 오버랩 가중치
	DefenseLineHeight,		/// 수비라인 높이
	DefenseLineWidth,		/// 수비라인 폭
	CounterAttack,			/// 역습 정책
	DefenseTempo,			/// 수비 템포
	DefenseType,			/// 수비스타일 ( 지역방어 / 대인방어 )
	PressRange,				/// 압박 범위
	Tackle,					/// 태클 정책
	OffsideTrap,			/// 오프사이드 트랩
	End,
};
