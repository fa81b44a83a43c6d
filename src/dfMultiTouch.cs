/*
 * Declares a gesture handler typed by its gesture class and the lifecycle states a gesture passes
 * through.
 */
using UnityEngine;

public delegate void dfGestureEventHandler<T>( T gesture ) where T : dfGestureBase;

public enum dfGestureState
{
	None = 0,
	Possible,
	Began,
	Changed,
	Ended,
	Cancelled,
	Failed
}
