/*
 * Fills a selector grid with avatar entries, optionally prepends a header section showing the
 * player's faction and unlocked-versus-total counts, and tracks one highlighted entry. Populate
 * stores the counts and installs AddHeader as the pre-populate hook, then hands the list and both
 * callbacks to the base grid. OnPopulated highlights the entry whose id matches the profile's
 * current flag avatar. OnSelected moves the highlight to an unlocked entry the user picks and
 * enqueues a command that changes the flag.
 */
using System.Collections.Generic;
using com.torvinex.wolf.config;
using ImageSymbolsRendering;
using System;
using UnityEngine;
using Object = UnityEngine.Object;


public class AvatarSelectorGrid : GenericSelectorGrid<AvatarItem, AvatarSelectionItem, AvatarSelectorGridSection>
{
    [SerializeField]
    private TroopSelectorGridSection headerPrefab;
    
    /// <summary>
    /// The highlighted entry; both callbacks clear its IsSelected before replacing it, so only one
    /// entry is marked selected through these methods.
    /// </summary>
    AvatarSelectionItem selectedAvatar;

    private int avatarAmount;
    private int avatarAvailable;

    public void Populate(List<AvatarItem> avatars, int unlocked)
    {        
        // Example: 12 avatars with 5 unlocked gives the header SetTroopCount(5, 12).
        avatarAmount = unlocked;
        avatarAvailable = avatars.Count;

        // Assigned before the base Populate call so the hook is already set when that call runs.
        this.PrePopulate = AddHeader;

        Populate(avatars, OnSelected, OnPopulated);
    }

    private void AddHeader(List<SectionPopulator> sectionPopulators)
    {
        if (headerPrefab != null)
        {
            sectionPopulators.Add(
                new SectionPopulator(() =>
                {
                    var section = this.grid.GetPooledInstance<TroopSelectorGridSection>(headerPrefab);

                    if (section != null && Session.HasProfile)
                    {
                        FactionUtils.Factions faction = FactionUtils.ResolveFaction(Session.Instance.Profile);

                        section.SetFaction(faction);
                        section.SetTroopCount(avatarAmount, avatarAvailable);
                        section.SetOwnedView();                     
                    }

                    return section.gameObject;
                }));
        }
    }

    private void OnPopulated(AvatarSelectionItem avatarItem)
    {
        bool isSelectedFlag = avatarItem.Avatar.Id == Session.Instance.Profile.Info.Flag.avatar_id;

        if (isSelectedFlag)
        {
            if (selectedAvatar != null)
            {
                selectedAvatar.IsSelected = false;
            }

            selectedAvatar = avatarItem;
            selectedAvatar.IsSelected = true;            
        }
    }

    private void OnSelected(AvatarSelectionItem avatarItem)
    {
        if (avatarItem != null && avatarItem.Avatar.Unlocked)
        {
            if (selectedAvatar != null)
            {
                selectedAvatar.IsSelected = false;
            }

            selectedAvatar = avatarItem;

            UpdateFlag(avatarItem);

            selectedAvatar.IsSelected = true;
        }        
    }

    private static void UpdateFlag(AvatarSelectionItem avatarSelectionItem)
    {
        AvatarItem avatarItem = avatarSelectionItem.GetItem();

        // Rechecks the unlock state on the stored item, so only unlocked avatars reach the flag
        // command.
        if (avatarItem.Unlocked)
        {
            PersonalFlag newFlags = new PersonalFlag { avatar_id = avatarItem.Id };
            comms.SetPersonalFlagCommand.CreateAndEnqueue(newFlags);
        }
    }
}
