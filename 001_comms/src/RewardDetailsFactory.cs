/*
 * Maps each reward class to the detail class that presents it, and builds detail objects on
 * request. The static constructor registers the known pairs once. Create looks up the reward's
 * exact runtime type, builds the matching detail class through its parameterless constructor and
 * calls SetReward on it.
 */
using System;
using System.Collections.Generic;
using com.torvinex.wolf.config;
using UnityEngine;

using CReward = com.torvinex.wolf.config.BaseReward;

//////////////////////////////////////////////////////////////////////////////////////////
/// The current model here is that each reward type has an additional class that contains
/// the representation that the UI layer expects.  The SetReward() call initialises that
/// class with strings and values

public class RewardDetailsFactory
{
    private static Dictionary<Type, Type> rewardTypes = new Dictionary<Type, Type>();

    static RewardDetailsFactory()
    {
        Register<CurrencyReward, CurrencyRewardDetailObject>();
        Register<ChestReward, ChestRewardDetailObject>();
        Register<PlayerXPReward, PlayerXPRewardDetailObject>();
        Register<AllianceRoleReward, AllianceRoleRewardDetailObject>();
        Register<SwitchReward, SwitchRewardDetailObject>();
        Register<RefillStonesReward, RefillStonesRewardDetailObject>();
        Register<AllianceLeagueLevelReward, AllianceLeagueLevelRewardDetailObject>();
        Register<TroopUnlockReward, TroopUnlockRewardDetailObject>();
        Register<BattleBoosterReward, BattleBoosterRewardDetailObject>();
        Register<BuildingReward, BuildingRewardDetailObject>();
    }

    static internal void Register<T, R>() where T : BaseReward where R : RewardDetailObject
    {
        // Registering the same reward type again replaces its earlier detail class.
        rewardTypes[typeof(T)] = typeof(R);
    }

    public static RewardDetailObject Create(CReward reward)
    {
        Type rewardType = reward.GetType();
        Type detailType = null;
        RewardDetailObject detail = null;
        // The lookup uses the exact type, so a subclass of a registered reward finds no entry.
        // Unknown types log a warning and return null, which callers must handle.
        if (rewardTypes.TryGetValue(rewardType, out detailType))
        {
            detail = (RewardDetailObject)Activator.CreateInstance(detailType);
            detail.SetReward(reward);
        }
        else
        {
            drarara.Logger.WarnCh("reward", "Failed to find class for ", rewardType.Name);
        }
        return detail;
    }
}
