/*
 * Contract for a tile in a virtual scrolling panel that is reused for different backing list items
 * by index.
 */
using UnityEngine;

public interface IDFVirtualScrollingTile
{
	int VirtualScrollItemIndex { get; set; }
	void OnScrollPanelItemVirtualize( object backingListItem );
	dfPanel GetDfPanel();
}
