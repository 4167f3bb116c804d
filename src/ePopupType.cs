/*
 * Popup kinds, numbered 0 through 7 in declaration order.
 */
using UnityEngine;

public enum ePopupType : int
{
	Warning				= 0,
	Coution				= 1,
	Confirm				= 2,
	Update				= 3,
	UseItem				= 4,
	Mail_OKCancel		= 5,
	Mail_OK				= 6,
	Maintenance			= 7,
};
