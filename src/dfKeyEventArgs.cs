/*
 * Declares the handler signature for key press events on a control.
 */
using System;

using UnityEngine;

#region Delegate 

[dfEventCategory( "Keyboard Input" )]
public delegate void KeyPressHandler( dfControl control, dfKeyEventArgs keyEvent );

#endregion
