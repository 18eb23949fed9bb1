/*
 * Canvas animation trigger name for the celebrate animation.
 */
using UnityEngine;

public static class CanvasAnimationTriggers
{
    public const string Celebrate = "Celebrate";
}
