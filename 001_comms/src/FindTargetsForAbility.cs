/*
 * Collects the entities an area ability affects around the cast's target position. With no area
 * radius only the direct target is returned. Otherwise every entity in range that the caster's
 * abilities accept is gathered, and a positive maxTargets trims the list to the nearest ones.
 */
using System;
using System.Collections.Generic;
using com.torvinex.wolf.config;
using UnityEngine;

/// <summary>
/// Figures out all possible entities that can be affected by a projectile based on position.
/// </summary>
public struct FindTargetsForAbility
{
    readonly TileMap Tiles;

    public FindTargetsForAbility(TileMap tiles)
    {
        Tiles = tiles;
    }

    public List<TileEntity> EligibleTargets(AbilityTemplate ability, CastData castData)
    {
        var targetsList = new List<TileEntity>();

        var caster = castData.Producer;

        FloatRange areaRange = ability.areaRange;
        // The radius is the larger of the range's bounds; a null range or zero radius gives a list
        // holding only castData.Target, or an empty list without one.
        float radius = areaRange != null ? Mathf.Max(areaRange.min, areaRange.max) : 0;
        if (radius == 0)
        {
            if (castData.Target != null)
                targetsList.Add(castData.Target);
            return targetsList;
        }

        Dictionary<TileEntity, float> distanceByEntity = null;
        int maxTargets = ability.maxTargets;

        if (maxTargets > 0)
        {
            // Distances are stored only when there is a cap, since only the sort needs them.
            distanceByEntity = new Dictionary<TileEntity, float>();
        }

        Tiles.ForEachEntityInRange(castData.TargetPosition, -radius, radius, delegate (TileEntity target, float distance)
        {
            if (caster.Abilities.CanCastToTarget(target, ability))
            {
                targetsList.Add(target);
                if (distanceByEntity != null)
                {
                    distanceByEntity[target] = distance;
                }
            }
            return true;
        });

        if (maxTargets > 0)
        {
            if (targetsList.Count > maxTargets)
            {
                targetsList.Sort(delegate(TileEntity a, TileEntity b)
                {
                    // Sorted by distance ascending, ties by lower Id, so trimming keeps the
                    // nearest: with maxTargets 2 and distances 3, 1, 1 for Ids 9, 7, 5 the
                    // survivors are Ids 5 and 7.
                    int signedFloatDiff = Math.Sign(distanceByEntity[a] - distanceByEntity[b]);
                    if (signedFloatDiff == 0)
                    {
                        return a.Id - b.Id;
                    }
                    return signedFloatDiff;
                });
                // A list at or below the cap is left unsorted, in the order the tiles reported it.
                targetsList.RemoveRange(maxTargets, targetsList.Count - maxTargets);
            }
        }


        return targetsList;
    }
}
