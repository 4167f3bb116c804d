/*
 * Tutorial stages numbered 0 to 16, with eNum at 17 as their count, plus a separate three-value
 * progress state: ready, progress and complete.
 */
using UnityEngine;

public enum eTutorialStage : int
{
	Basic			= 0,
	Club			= 1,
	Squad			= 2,
	SquadTactice	= 3,
	SquadSetPiece	= 4,
	MatchArcade		= 5,
	MatchAmatch		= 6,
	MatchWorldRaking= 7,
	MatchDreamLeague= 8,
	MatchTournament	= 9,
	Player			= 10,
	PlayerSynthesis	= 11,
	PlayerEnchance	= 12,
	PlayerCombine	= 13,
	PlayerExchange	= 14,
	PlayerEXP		= 15,
	Matchinfinity	= 16,

	eNum			= 17,
};

public enum eTutorialState : int
{
	eStateReady		= 0,
	eStateProgress	= 1,
	eStateComplete	= 2,
};
