/*
 * Camera tween presets; Num is Around + 1, which comes to 5.
 */
using UnityEngine;

public enum eTweenCameraworks : int
{
	Init			= 0,
	Intro			= 1,
	Home_GoalKick	= 2,
	Away_GoalKick	= 3,
	Around			= 4,
	Num				= Around + 1
};
