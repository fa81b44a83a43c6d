// Stand-in for the dfGUI user-interface library: the controls the game's scripts use, their
// visibility, and the two events they handle. A click reaches a visible, interactive control and
// calls OnClick on the scripts of its object and of each parent object; a new slider or progress
// bar value calls OnValueChanged the same way. No drawing.
using System;
using System.Linq;
using UnityEngine;

public class dfControl : MonoBehaviour
{
	bool visible = true;
	public bool IsInteractive = true;

	// Hidden too while a parent control is hidden.
	public bool IsVisible {
		get {
			if (!visible || !gameObject.activeInHierarchy)
				return false;
			for (Transform t = transform.parent; t != null; t = t.parent) {
				dfControl parent = t.GetComponent<dfControl> ();
				if (parent != null)
					return parent.IsVisible;
			}
			return true;
		}
		set { visible = value; }
	}

	// The example's part: the player's click; false when the control takes none.
	public bool Click ()
	{
		if (!IsVisible || !IsInteractive)
			return false;
		Signal ("OnClick", this, new dfMouseEventArgs ());
		return true;
	}

	internal void Signal (string message, params object[] args)
	{
		for (Transform t = transform; t != null; t = t.parent) {
			foreach (MonoBehaviour script in t.gameObject.components.OfType<MonoBehaviour> ().ToList ())
				PlayerLoop.Send (script, message, args);
		}
	}

	// A value from 0 to 1; a change is passed on.
	internal void Change (ref float field, float value)
	{
		value = Math.Max (0f, Math.Min (1f, value));
		if (value == field)
			return;
		field = value;
		Signal ("OnValueChanged", this, value);
	}
}

public class dfPanel : dfControl
{
}

public class dfButton : dfControl
{
	public string BackgroundSprite;
}

public class dfLabel : dfControl
{
	public string Text;
}

public class dfRichTextLabel : dfControl
{
	public string Text;
}

public class dfTextureSprite : dfControl
{
}

public class dfSlider : dfControl
{
	float value;

	public float Value {
		get { return value; }
		set { Change (ref this.value, value); }
	}
}

public class dfProgressBar : dfControl
{
	float value;

	public float Value {
		get { return value; }
		set { Change (ref this.value, value); }
	}
}

public class dfMouseEventArgs
{
}

public class dfEventCategoryAttribute : Attribute
{
	public dfEventCategoryAttribute (string category)
	{
	}
}

// Named only in the library declarations of src/.
public class dfFocusEventArgs { }
public class dfKeyEventArgs { }
public class dfDragEventArgs { }
public class dfTouchEventArgs { }
public class dfTweenPlayableBase { }
public class dfGestureBase { }
public class dfTouchInfo { }
public class dfList<T> { }
public class dfRenderData { }
