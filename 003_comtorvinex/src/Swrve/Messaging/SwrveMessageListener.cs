/*
 * Defines two enums for button action kinds and orientations; Install and Portrait are the zero
 * defaults.
 */
using UnityEngine;

namespace Swrve.Messaging
{
	public enum SwrveActionType
	{
		Install,
		Dismiss,
		Custom
	}

	public enum SwrveOrientation
	{
		Portrait,
		Landscape,
		Both
	}
}
