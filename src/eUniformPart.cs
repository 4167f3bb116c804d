/*
 * Uniform parts numbered 0 to 3; Num is 4, their count.
 */
using UnityEngine;

public enum eUniformPart : int
{
	Upper	= 0,
	Lower	= 1,
	Shoes	= 2,
	Gloves	= 3,

	Num		= 4,
};
