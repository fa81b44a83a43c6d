/*
 * Lists vertical alignment options for markup elements, with Baseline as the default.
 */
using System.Diagnostics;

using UnityEngine;

using Debug = UnityEngine.Debug;

public enum dfMarkupVerticalAlign
{
	Baseline = 0,
	Top,
	Middle,
	Bottom,
	None
}
