/*
 * Size constants rather than ordinals: lineup 18, starting players 11, tactics settings 32.
 */
using UnityEngine;

public enum eSize : int
{
	Lineup			= 18,
	StartingPlayer	= 11,
	TacticsSetting	= 32,
};
