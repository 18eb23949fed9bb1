/*
 * Shows one button per technique the troop has, binds each button to its technique index, and
 * hides the rest.
 */
using System.Collections.Generic;
using UnityEngine;

public class TechniqueButtonHolder : MonoBehaviour
{
	public List<DeployTechniqueButton> techniqueButtons = new List<DeployTechniqueButton>();

	public void Setup(com.torvinex.wolf.config.TroopTemplate troopTemplate, int techniqueLevel)
	{
		if (this.techniqueButtons == null || troopTemplate == null)
		{
			return;
		}
		int numTechniques = EntityConfigUtils.GetNumTechniques(troopTemplate);
		for (int i = 0; i < this.techniqueButtons.Count; i++)
		{
			if (i < numTechniques)
			{
				if (this.techniqueButtons[i] != null)
				{
					GameObjectUtils.SetActiveIfExists(this.techniqueButtons[i], true);
					this.techniqueButtons[i].SetTroop(troopTemplate, i, EntityConfigUtils.GetTechnique(troopTemplate, i));
				}
			}
			else
			{
				// Example: a troop with one technique in a two-button holder shows button 0 and
				// hides button 1.
				GameObjectUtils.SetActiveIfExists(this.techniqueButtons[i], false);
			}
		}
	}
}
