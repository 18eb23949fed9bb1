/*
 * Upgrade path id string for the workshop building.
 */
using UnityEngine;

public static class BuildingUpgradePaths
{
    public const string Workshop = "uti-workshop";
}
