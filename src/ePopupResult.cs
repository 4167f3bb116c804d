/*
 * Popup outcome codes, numbered 0 to 3 with no gaps.
 */
using UnityEngine;

public enum ePopupResult : int
{
	OK					= 0,
	Cancel				= 1,
	Wait				= 2,
	Link				= 3,
};
