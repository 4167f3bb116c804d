/*
 * Set pieces paired as attack then defense; Total, 6, counts the entries.
 */
using UnityEngine;

enum ePersonalSetPiece : int {
	FreeKickAtk			= 0,
	FreeKickDef			= 1,
	CornerKickAtk		= 2,
	CornerKickDef		= 3,
	ThrowInKickAtk		= 4,
	ThrowInKickDef		= 5,
	Total				= 6,
}
