/*
 * Shared animation trigger names for a minion spinning and landing.
 */
using UnityEngine;

public static class CommonAnimationTriggers
{
    public const string MinionSpin = "MinionSpin";
    public const string MinionLand = "MinionLand";
}
