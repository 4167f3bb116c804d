/*
 * Training camp nations coded from 1000; Count is 1010, ten past Spain.
 */
using UnityEngine;

public enum eILSTrainingCamp : int
{
	Spain				= 1000,
	Korea				= 1001,
	Brazil				= 1002,
	Japan				= 1003,
	China				= 1004,
	Germany				= 1005,
	Netherlands			= 1006,
	England				= 1007,
	Argentina			= 1008,
	Italy				= 1009,
	Count				= 1010,
};
