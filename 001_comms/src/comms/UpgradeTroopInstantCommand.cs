/*
 * A command for an instant troop upgrade. It records the troop id and xp around the local upgrade
 * and sends them in the request. It also tracks a level-up analytics event, which carries battle
 * details only when a battle result was supplied.
 */
namespace comms
{
  using System.Collections.Generic;

  using com.torvinex.wolf.commands;
  using com.torvinex.wolf.config;
  using com.torvinex.wolf.model;

  class UpgradeTroopInstantCommand : WolfServiceCommand
  {
    private TroopLevelTO troopLevel;
    private BattleResultTO battleResult;

    public static void CreateAndEnqueue(TroopLevelTO troopLevel, BattleResultTO battle = null)
    {
      var command = new UpgradeTroopInstantCommand() { troopLevel = troopLevel, battleResult = battle };
      Session.Instance.Network.Enqueue(command);
    }

    protected override void Execute(WolfServiceReq req)
    {
      // The id is captured before Apply, so the event's ig_item is the pre-upgrade troop even if
      // Apply changes troopId.
      string troopBefore = troopLevel.troopId;
      req.type = ReqRepType.UpgradeTroop;
      req.upgradeTroop = new ReqUpgradeTroop();
      req.upgradeTroop.troopIdBefore = troopLevel.troopId;
      req.upgradeTroop.xpBefore = troopLevel.xp;

      this.Apply();
      
      var troopTemplate = TroopUtils.GetTemplate(this.troopLevel);
      // The level is looked up after Apply. If no template is found, the event reports level "0".
      int level = troopTemplate == null ? 0 : troopTemplate.level;
      var props = new Dictionary<string, string> {
        { "ig_item", troopBefore },
        { "troop_level", level.ToString() },
        { "ig_item_currency_type", "troop_xp" },
        { "ig_item_group", "xp" }
      };

      if (battleResult != null)
      {
        props["transaction_id"] = battleResult.battleId;
        props["pv_battlezone"] = battleResult.battleZoneId.ToString();
        // Destruction counts as a headquarters kill only at 1.0 or more: for example, 0.99 gives
        // "False" and 1.0 gives "True".
        props["pv_hq_destroy"] = (battleResult.castleDestruction >= 1.0f).ToString();
      }

      Analytics.TrackEvent(
        "troop.level.up",
        props
      );

      req.upgradeTroop.xpAfter = troopLevel.xp;
      req.upgradeTroop.troopIdAfter = troopLevel.troopId;
    }

    /// <summary>
    /// The mocked path applies the upgrade without sending a request or firing the analytics event.
    /// </summary>
    internal override void HandleMocked()
    {
      this.Apply();
    }

    private void Apply()
    {
      Session.Instance.Profile.Troops.ApplyUpgradeTroop(this.troopLevel);
    }
  }
}
