/*
 * Declares delegate signatures for control events, each tagged with dfEventCategory so handlers
 * can be grouped by category.
 */
using UnityEngine;

#region General

[dfEventCategory("General")]
public delegate void ControlCallbackHandler( dfControl control );

#endregion

#region Child Controls

[dfEventCategory("Child Controls")]
public delegate void ChildControlEventHandler( dfControl container, dfControl child );

#endregion

#region Properties

/// <summary>
/// Takes the sender as a plain object, while PropertyChangedEventHandler below requires a
/// dfControl; both pass the new value typed as T.
/// </summary>
[dfEventCategory("Properties")]
public delegate void ValueChangedEventHandler<T>( object sender, T value );

[dfEventCategory("Properties")]
public delegate void PropertyChangedEventHandler<T>( dfControl control, T value );

#endregion

#region Mouse Input

[dfEventCategory("Mouse Input")]
public delegate void ControlMultiTouchEventHandler( dfControl control, dfTouchEventArgs touchData );

#endregion
