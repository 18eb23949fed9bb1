/*
 * Entity tag strings for hidden and not-distractable entities.
 */
using UnityEngine;

public static class EntityTags
{
    public const string Hidden = "hidden";
    public const string NotDistractable = "notDistractable";
}
