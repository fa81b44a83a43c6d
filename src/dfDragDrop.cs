/*
 * Declares the drag event handler signature and the states a drag operation can end in.
 */
using UnityEngine;

#region Delegates 

[dfEventCategory("Drag and Drop")]
public delegate void DragEventHandler( dfControl control, dfDragEventArgs dragEvent );

#endregion

public enum dfDragDropState
{
	None = 0,
	Dragging,
	Dropped,
	Denied,
	Cancelled,
	CancelledNoTarget
}
