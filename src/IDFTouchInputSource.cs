/*
 * Contract for a touch source that refreshes on Update and exposes its current touches by count,
 * list or index.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public interface IDFTouchInputSource
{
	int TouchCount { get; }

	IList<dfTouchInfo> Touches { get; }

	void Update();

	dfTouchInfo GetTouch( int index );

}
