/*
 * Tournament sizes; Num is 2, the count of real entries.
 */
using UnityEngine;

public enum eILSTournamentType : int
{
	Tournament512		= 0,
	Tournament1024		= 1,
	Num,
};
