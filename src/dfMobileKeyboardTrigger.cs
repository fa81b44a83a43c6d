/*
 * Chooses when the mobile keyboard appears for a control: manually, on focus, or on click.
 */
using System;

using UnityEngine;

using Object = UnityEngine.Object;

public enum dfMobileKeyboardTrigger
{
	Manual,
	ShowOnFocus,
	ShowOnClick
}
