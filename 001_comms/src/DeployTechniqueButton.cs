using System;
using com.torvinex.wolf.config;

/// <summary>
/// The deploy bar's button for one technique of a troop: which troop and technique, and the id the
/// tutorial highlights it by. A press or release of it is handed to TechniquePressChanged.
/// </summary>
public class DeployTechniqueButton : BattleDeployButton
{
	public Action<TileEntity, string> TechniquePressChanged;

	public TroopTemplate Troop { get; private set; }

	public TechniqueTemplate Technique { get; private set; }

	public string HighlightId { get; private set; }

	public void SetTroop(TroopTemplate troop, int techniqueIndex, TechniqueTemplate technique)
	{
		Troop = troop;
		Technique = technique;
	}

	public void SetupHighlight(string highlightId)
	{
		HighlightId = highlightId;
	}
}
