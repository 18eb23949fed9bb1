/*
 * LiveStatus numbers implicitly from 0. PointsEventType starts at 1, so its default of 0 matches
 * no member.
 */
using System;

namespace com.torvinex.wolf.liveconfig
{
	[System.Serializable]
	public enum LiveStatus
	{
		UnknownLiveStatus,
		Live,
		Draft,
		Disabled,
		UnusedLiveStatus1,
		UnusedLiveStatus2
	}

	[System.Serializable]
	public enum PointsEventType
	{
		Individual = 1,
		Alliance
	}
}
