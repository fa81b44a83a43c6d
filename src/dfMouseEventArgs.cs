/*
 * Declares the handler signature for mouse events on a control.
 */
using UnityEngine;

[dfEventCategory("Mouse Input")]
public delegate void MouseEventHandler( dfControl control, dfMouseEventArgs mouseEvent );
