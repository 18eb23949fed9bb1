/*
 * Labels a tab with either the player's faction or the other faction, and hides the tab when the
 * profile has no faction.
 */
using UnityEngine;
using drarara;
using com.torvinex.wolf.config;

[RequireComponent (typeof (LabelSymbol))]
public class TroopSelectorFactionTab : MonoBehaviour {

    public enum eFactionType
    {
        PlayerFaction = 0,
        AlternateFaction = 1
    }

    [SerializeField]
    private eFactionType FactionForTab = eFactionType.PlayerFaction;

    /// <summary>
    /// The alternate tab treats "autobot" and "decepticon" as the only factions: an autobot player
    /// gets decepticon, and any other faction id gets autobot. The label likewise shows the autobot
    /// name only for id "autobot" and the decepticon name for anything else.
    /// </summary>
    public void Start() {
        LabelSymbol text = GetComponent<LabelSymbol>();
        FactionConfig faction = null;

        if (Session.HasProfile && Session.Instance.Profile.Faction != null) {
            if (FactionForTab == eFactionType.PlayerFaction) {
                faction = Session.Instance.Profile.Faction.Faction;
            }
            else {
                if (Session.Instance.Profile.Faction.Faction.id == "autobot") {
                    faction = Config.Shared.GetFactionConfigById("decepticon");
                }
                else {
                    faction = Config.Shared.GetFactionConfigById("autobot");
                }
            }
        }

        if (faction != null) {
            gameObject.SetActive(true);
            if (faction.id == "autobot") {
                if (text != null) text.SetText( Lang.Tran("faction-autobot-name") );
            }
            else {
                if (text != null) text.SetText(Lang.Tran("faction-decepticon-name") );
            }
        }
        else {
            // A null result from the faction lookup also hides the tab.
            gameObject.SetActive(false);
        }
    }    
}
