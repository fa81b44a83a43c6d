/*
 * Chooses whether a control is laid out horizontally or vertically.
 */
using UnityEngine;

public enum dfControlOrientation
{
	Horizontal,
	Vertical
}
