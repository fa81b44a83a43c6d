/*
 * Declares the handler signature for focus events on a control.
 */
using UnityEngine;

#region Delegates 

[dfEventCategory("Focus")]
public delegate void FocusEventHandler( dfControl control, dfFocusEventArgs args );

#endregion
