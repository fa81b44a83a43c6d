/*
 * Enumerations for text scaling, fill direction, progress fill, sprite flipping, clipping,
 * intersection and vertical alignment.
 */
using UnityEngine;
using System;

using Object = UnityEngine.Object;

public enum dfTextScaleMode
{

	None,
	ControlSize,
	ScreenResolution

}

public enum dfFillDirection
{
	Horizontal,
	Vertical
}

public enum dfProgressFillMode
{
	Stretch,
	Fill
}

/// <summary>
/// Flags combine bitwise, so flipping both ways is FlipHorizontal | FlipVertical, which equals 3.
/// </summary>
[System.FlagsAttribute]
public enum dfSpriteFlip
{
	None = 0,
	FlipHorizontal = 1,
	FlipVertical = 2
}

public enum dfClippingMethod
{
	Software,
	Shader
}

public enum dfIntersectionType
{
	None,
	Inside,
	Intersecting
}

public enum dfVerticalAlignment
{
	Top,
	Middle,
	Bottom
}
