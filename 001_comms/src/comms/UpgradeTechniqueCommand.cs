/*
 * A command that upgrades a troop's technique. It records the level and step before and after
 * applying the upgrade to the local profile. In mocked handling, only the local change is made and
 * no request is built.
 */
namespace comms
{
  using com.torvinex.wolf.commands;
  using com.torvinex.wolf.config;
  using com.torvinex.wolf.model;

  class UpgradeTechniqueCommand : WolfServiceCommand
  {
    private TroopLevelTO troopLevel;

    public static void CreateAndEnqueue(TroopLevelTO troopLevel)
    {
      var command = new UpgradeTechniqueCommand() { troopLevel = troopLevel };
      Session.Instance.Network.Enqueue(command);
    }

    protected override void Execute(WolfServiceReq req)
    {
      req.type = ReqRepType.UpgradeTechnique;
      req.upgradeTechnique = new ReqUpgradeTechnique();
      req.upgradeTechnique.techniqueLevelBefore = troopLevel.techniqueLevel;
      req.upgradeTechnique.stepsBefore = troopLevel.techniqueStep;
      req.upgradeTechnique.troopId = troopLevel.troopId;

      // The "after" fields read the same troopLevel object again, so they differ from the "before"
      // fields only if ApplyUpgradeTechnique mutates that object.
      this.Apply();

      req.upgradeTechnique.techniqueLevelAfter = troopLevel.techniqueLevel;
      req.upgradeTechnique.stepsAfter = troopLevel.techniqueStep;
    }

    internal override void HandleMocked()
    {
      this.Apply();
    }

    /// <summary>
    /// Execute and HandleMocked share this method, so the local profile change is identical on both
    /// paths.
    /// </summary>
    private void Apply()
    {
      Session.Instance.Profile.Troops.ApplyUpgradeTechnique(this.troopLevel);
    }
  }
}
