/*
 * Web view kinds, numbered 0 to 2 in order.
 */
using UnityEngine;

public enum eWebViewType : int
{
	Community		= 0,
	Event			= 1,
	Signup			= 2,
};
