/*
 * Abstracts Unity keyboard, axis and mouse queries behind an adapter interface and declares mouse
 * buttons as combinable flags.
 */
using System;

using UnityEngine;

public interface IInputAdapter
{

	bool GetKeyDown( KeyCode key );

	bool GetKeyUp( KeyCode key );

	float GetAxis( string axisName );

	Vector2 GetMousePosition();

	bool GetMouseButton( int button );

	bool GetMouseButtonDown( int button );

	bool GetMouseButtonUp( int button );

}

/// <summary>
/// Flags combine bitwise: Left | Right is 0x3, and None (0) means no button.
/// </summary>
[System.FlagsAttribute]
public enum dfMouseButtons
{
	None = 0,
	Left = 0x1,
	Right = 0x2,
	Middle = 0x4
}
