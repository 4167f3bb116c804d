/*
 * Eight player stats numbered 0 to 7; Num is 8, their count.
 */
using UnityEngine;

public enum eStat : int {
	Attack			= 0,
	Defense			= 1,
	Dribble			= 2,
	Pass			= 3,
	Strength		= 4,
	Technique		= 5,
	Teamwork		= 6,
	Goalkeeper		= 7,

	Num				= 8,
};
