// Stand-in for the Google Analytics plugin (an analytics service): sends nothing, prints the
// screen it is told of.
using UnityEngine;

public class GoogleAnalytics : Object
{
	public static GoogleAnalytics instance = new GoogleAnalytics ();

	public void LogScreen (string title)
	{
		Debug.Log ("analytics: screen " + title);
	}
}
