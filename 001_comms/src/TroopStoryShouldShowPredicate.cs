/*
 * Decides whether a troop story should be shown. The story shows if any of its troop requirements
 * is a troop or combiner requirement with a faction, that requirement evaluates true, and the
 * player's profile lacks the matching seen switch. The seen-switch id takes a faction suffix when
 * the requirement's faction differs from the player's, so each faction's showing is tracked
 * separately. Dialogue ids take a suffix for an alternate faction only if that translation exists.
 * Rechecks hook the profile's SwitchesChanged event, so setting a seen switch reruns the check.
 */
using com.torvinex.wolf.config;
using JetBrains.Annotations;
using MiniJSON;
using System;
using UnityEngine;

public class TroopStoryShouldShowPredicate : Predicate<TroopStoryShouldShowRequirement>
{
    public TroopStoryShouldShowPredicate(TroopStoryShouldShowRequirement requirement)
        : base(requirement)
    {

    }


    /// <summary>
    /// Yields null for any other requirement type, or when the identity or its faction is missing.
    /// Callers treat null as "no story".
    /// </summary>
    private static FactionConfig GetFactionForRequirement(RequirementTemplate requirement)
    {
        var troopRequirement = requirement as TroopRequirement;
        if (troopRequirement != null)
        {
            if(troopRequirement.troopIdentityRequired != null && troopRequirement.troopIdentityRequired.faction != null)
            {
                return troopRequirement.troopIdentityRequired.faction;
            }
            return null;
        }
        var combinerRequirement = requirement as CombinerRequirement;
        if (combinerRequirement != null)
        {
            if (combinerRequirement.CombinerIdentityRequired != null && combinerRequirement.CombinerIdentityRequired.faction != null)
            {
                return combinerRequirement.CombinerIdentityRequired.faction;
            }
        }
        return null;
    }


    public static string GetSwitchForTroopStoryShown(PlayerProfile profile, RequirementTemplate requirement, TroopStoryElement troopStoryElement)
    {
        // An empty result means no switch applies: there is no requirement, no seen-switch id, or
        // no faction.
        if (requirement == null || string.IsNullOrEmpty(troopStoryElement.storySeenSwitch_id))
        {
            return string.Empty;
        }

        FactionConfig factionForTroop = GetFactionForRequirement(requirement);

        if (factionForTroop == null)
        {
            return string.Empty;
        }

        string switchId = troopStoryElement.storySeenSwitch_id;
        // For a seen-switch id S, a requirement of another faction gives S plus "_A" or "_D",
        // while a requirement of the player's own faction keeps S unchanged.
        if (factionForTroop != profile.Faction.Faction)
        {
            switchId += GetSuffixForFaction(factionForTroop.id);
        }

        return switchId;
    }


    /// <summary>
    /// This differs from the switch suffix: only the one compared id yields "_D", and every other
    /// id keeps the base dialogue id.
    /// </summary>
    private static string GetSuffixForFactionDialog(string factionId)
    {
        if (factionId == "decepticon")
        {
            return "_D";
        }
        return string.Empty;
    }


    private static string GetSuffixForFaction(string factionId)
    {
        // Any id other than the compared one, including an unknown id, falls through to "_D".
        if (factionId == "autobot")
        {
            return "_A";
        }

        return "_D";
    }


    public static string GetStoryTranslationId(PlayerProfile profile, RequirementTemplate requirement, TroopStoryElement troopStoryElement, out bool isAlternateFaction)
    {
        isAlternateFaction = false;
        if (troopStoryElement == null || troopStoryElement.dialogueScript == null || troopStoryElement.dialogueScript.dialogue == null)
        {
            return string.Empty;
        }

        FactionConfig factionForTroop = GetFactionForRequirement(requirement);

        if (factionForTroop == null)
        {
            return string.Empty;
        }

        // With no profile or no seen switch, the base dialogue id is returned without any faction
        // comparison.
        if (profile == null || profile.Info == null || factionForTroop == null || troopStoryElement.storySeenSwitch == null)
        {
            return troopStoryElement.dialogueScript.dialogue;
        }

        string translationId = troopStoryElement.dialogueScript.dialogue;

        // The suffixed id is used only when the story allows it, the factions differ, and Lang has
        // that translation. isAlternateFaction tells the caller which id was chosen.
        if (troopStoryElement.allowAlternateFaction && factionForTroop.id != profile.Faction.Faction.id)
        {
            string factionTranslationId = translationId + GetSuffixForFactionDialog(factionForTroop.id);
            if (Lang.HasTran(factionTranslationId))
            {
                translationId = factionTranslationId;
                isAlternateFaction = true;
            }
        }

        return translationId;
    }


    public static bool ShouldShowStoryForRequirement(PlayerProfile profile, RequirementTemplate requirement, TroopStoryElement troopStoryElement)
    {
        var troopRequirement = requirement as TroopRequirement;
        var combinerRequirement = requirement as CombinerRequirement;
        var isTroopOrCombinerRequirement = (troopRequirement != null || combinerRequirement != null);

        if (profile == null || profile.Info == null || troopStoryElement == null || !isTroopOrCombinerRequirement || troopStoryElement.storySeenSwitch == null)
        {
            return false;
        }

        // A troop or combiner requirement with no faction is rejected here. It would otherwise
        // reach GetSwitchForTroopStoryShown and get an empty switch id.
        if (troopRequirement != null)
        {
            if (troopRequirement.troopIdentityRequired == null || troopRequirement.troopIdentityRequired.faction == null)
            {
                return false;
            }
        }
        if (combinerRequirement != null)
        {
            if (combinerRequirement.CombinerIdentityRequired == null || combinerRequirement.CombinerIdentityRequired.faction == null)
            {
                return false;
            }
        }

        if (Requirements.Eval(requirement))
        {
            string switchId = GetSwitchForTroopStoryShown(profile, requirement, troopStoryElement);

            // The story shows only while the possibly suffixed switch is absent, so a story seen
            // under one faction's switch can still show under another's.
            if (!(profile.Info.HasSwitch(switchId)))
            {
                return true;
            }
        }

        return false;
    }


    public override bool Evaluate(RequirementContext context)
    {
        if (context == null || context.Profile == null || context.Profile.Info == null || !(this.template is TroopStoryShouldShowRequirement))
        {
            return false;
        }

        var storyReq = this.template as TroopStoryShouldShowRequirement;
        if (storyReq != null && storyReq.troopStory != null && storyReq.troopStory.storySeenSwitch != null &&
            storyReq.troopStory.troopRequirements != null)
        {
            // The first qualifying requirement ends the loop; the remaining ones are not
            // evaluated.
            for (int i = 0; i < storyReq.troopStory.troopRequirements.Length; ++i)
            {
                RequirementTemplate troopReq = storyReq.troopStory.troopRequirements[i];

                if (ShouldShowStoryForRequirement(context.Profile, troopReq, storyReq.troopStory))
                {
                    return true;
                }
            }
        }
        return false;
    }


    public override void AttachUserRecheck(Action recheck)
    {
        // With no profile no handler is attached, and DetachUserRecheck likewise does nothing
        // then. Attach and detach only pair up if both run with the same profile present.
        if (Session.HasProfile)
        {
            Session.Instance.Profile.Info.SwitchesChanged += recheck;
        }
    }

    public override void DetachUserRecheck(Action recheck)
    {
        if (Session.HasProfile)
        {
            Session.Instance.Profile.Info.SwitchesChanged -= recheck;
        }
    }
}
