/*
 * Turns a building reward into display fields, translating its name and description for the
 * current player's faction.
 */
using com.torvinex.wolf.config;
using UnityEngine;
using drarara;

class BuildingRewardDetailObject : RewardDetailObject
{
    public override void SetReward(BaseReward template)
    {
        base.SetReward(template);
        BuildingReward rw = template as BuildingReward;
        BuildingTemplate building = rw.building;
        Id = building.id;
        ScalingSprite = building.uiImage;

        string factionId = Session.Instance.Profile.GetFactionConfig().id;
        string nameId = EntityTemplateCommonUtils.GetName(building);
        string descriptionId = EntityTemplateCommonUtils.GetDescription(building);
        Name = Lang.TranForFaction(nameId, null, factionId);
        // When the building has a name id but no description id, the description is looked up from
        // the name id. Otherwise the description id is translated as it is, even if it is empty.
        if (string.IsNullOrEmpty(descriptionId) && !string.IsNullOrEmpty(nameId))
        {
            Description = Lang.TranDescForFaction(nameId, factionId);
        }
        else
        {
            Description = Lang.TranForFaction(descriptionId, null, factionId);
        }
    }
}
