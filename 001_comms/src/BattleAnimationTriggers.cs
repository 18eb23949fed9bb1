/*
 * Animation trigger name for flinching, passed as a string key.
 */
using UnityEngine;

public static class BattleAnimationTriggers
{
    public const string Flinch = "Flinch";
}
