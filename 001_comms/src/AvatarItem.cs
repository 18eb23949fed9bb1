/*
 * Plain value record pairing an avatar's id and texture with its faction config, its template and
 * whether the player has unlocked it.
 */
using UnityEngine;
using com.torvinex.wolf.config;

public struct AvatarItem
{
    public string Id;
    public Texture2D Avatar;
    public FactionConfig Faction;
    public AvatarTemplate Template;
    public bool Unlocked;

    public AvatarItem( string id, Texture2D avatar, FactionConfig faction, AvatarTemplate template, bool unlocked)
    {
        Id = id;
        Avatar = avatar;
        Faction = faction;
        Template = template;
        Unlocked = unlocked;
    }
}
