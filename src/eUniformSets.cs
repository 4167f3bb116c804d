/*
 * Uniform sets for home, away and goalkeeper; Num is 3.
 */
using UnityEngine;

public enum eUniformSets : int
{
	Home	= 0,
	Away	= 1,
	GK		= 2,

	Num		= 3,
};
