/*
 * Declares the tween notification delegate and enumerations for tween direction, looping mode and
 * playback state.
 */
#region Delegates

[dfEventCategory( "Animation Events" )]
public delegate void TweenNotification( dfTweenPlayableBase sender );

#endregion

public enum dfPlayDirection
{
	Forward,
	Reverse
}

public enum dfTweenLoopType
{
	Once,
	Loop,
	PingPong
}

public enum dfTweenState
{
	Stopped,
	Paused,
	Playing,
	Started
}
