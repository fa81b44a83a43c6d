/*
 * Names the animation states an animated character can be in, with idle as the default zero value.
 */
using UnityEngine;

public enum CurrentAnimation
{
	idle = 0,
	walk,
	run,
	attack,
	death
}
