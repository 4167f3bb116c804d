/*
 * Virtual card kinds numbered 0 to 2; Num is 3.
 */
using UnityEngine;

public enum eVirtualCardType : int
{
	Normal			= 0,
	Addup			= 1,
	HeroUpgrade		= 2,

	Num				= 3
};
