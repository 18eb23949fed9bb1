/*
 * Fills a pooled table with one cell per given troop, choosing a holder prefab by technique count.
 * It collects the visible technique buttons so other code can reach them through
 * DeployTechniqueButtons. Setup clears that list before the table is repopulated. The click and
 * press-change handlers are copied onto each active button when its cell is populated.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class TroopTechniqueButtonController : MonoBehaviour
{
	[SerializeField]
	private TechniqueButtonHolder techniqueHolder_1Technique;

	[SerializeField]
	private TechniqueButtonHolder techniqueHolder_2Techniques;

	[SerializeField]
	private SAPooledUITable techniqueButtonTable;

	private List<BattleDeployer.TroopGiven> troopsGiven;

	private List<DeployTechniqueButton> TechniqueButtons = new List<DeployTechniqueButton>();

	/// <summary>
	/// The empty defaults mean buttons can invoke the handler without a null check. Because the
	/// delegate is copied into buttons during population, replacing it after Setup has no effect on
	/// existing buttons.
	/// </summary>
	public Action<BattleDeployButton> OnTechniqueButtonClick = delegate(BattleDeployButton a)
	{
	};

	public Action<TileEntity, string> UpdateSelectedTroopTechnique = delegate(TileEntity a, string b)
	{
	};

	public List<DeployTechniqueButton> DeployTechniqueButtons
	{
		get
		{
			return this.TechniqueButtons;
		}
	}

	public void Setup(List<BattleDeployer.TroopGiven> troops)
	{
		this.TechniqueButtons.Clear();
		this.troopsGiven = troops;
		if (this.techniqueButtonTable != null)
		{
			this.techniqueButtonTable.Populate<BattleDeployer.TroopGiven>(new SATablePopulateCellHandle<BattleDeployer.TroopGiven>(this.PopulateTechniqueButton), this.troopsGiven);
		}
	}

	private TechniqueButtonHolder GetButtonHolderForNumTechniques(int numTechniques)
	{
		// Only a count of exactly two picks the two-button holder. Any other count, including zero
		// or three, falls back to the one-technique holder.
		switch (numTechniques)
		{
		case 2:
			return this.techniqueHolder_2Techniques;
		}
		return this.techniqueHolder_1Technique;
	}

	private GameObject PopulateTechniqueButton(SAPooledUITable table, BattleDeployer.TroopGiven troopGiven, int cellIndex)
	{
		int numTechniques = 0;
		if (troopGiven.troopTemplate != null)
		{
			numTechniques = EntityConfigUtils.GetNumTechniques(troopGiven.troopTemplate);
		}
		TechniqueButtonHolder pooledInstance = table.GetPooledInstance(this.GetButtonHolderForNumTechniques(numTechniques));
		pooledInstance.Setup(troopGiven.troopTemplate, troopGiven.techniqueLevel);
		if (pooledInstance.techniqueButtons != null)
		{
			for (int i = 0; i < pooledInstance.techniqueButtons.Count; i++)
			{
				DeployTechniqueButton deployTechniqueButton = pooledInstance.techniqueButtons[i];
				// activeSelf skips buttons the holder has just hidden because the troop lacks that
				// technique.
				if (deployTechniqueButton != null && deployTechniqueButton.gameObject.activeSelf)
				{
					deployTechniqueButton.OnClick = this.OnTechniqueButtonClick;
					deployTechniqueButton.TechniquePressChanged = this.UpdateSelectedTroopTechnique;
					// The highlight key is one-based per cell, so cell index 0 gives
					// Spells/Troop1.
					deployTechniqueButton.SetupHighlight("Spells/Troop" + (cellIndex + 1));
					this.TechniqueButtons.Add(deployTechniqueButton);
				}
			}
		}
		return pooledInstance.gameObject;
	}
}
