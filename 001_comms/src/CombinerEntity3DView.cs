using com.torvinex.wolf.config;

/// <summary>
/// The 3D view of a combiner at one of its levels: its id and faction; a combiner comes with no
/// attachments, spawned troops or technique, and is no troop.
/// </summary>
public class CombinerEntity3DView : IEntity3DView
{
	private readonly CombinerLevelTemplate levelTemplate;

	public CombinerEntity3DView(CombinerLevelTemplate levelTemplate)
	{
		this.levelTemplate = levelTemplate;
	}

	public string TroopId { get { return levelTemplate.id; } }

	public AttachmentSocketTemplate[] GetAttachments()
	{
		return new AttachmentSocketTemplate[0];
	}

	public FactionConfig GetFaction()
	{
		return levelTemplate.combiner == null ? null : levelTemplate.combiner.faction;
	}

	/// <summary>
	/// The config names no UI model for a combiner.
	/// </summary>
	public UnityAsset GetUiPrefabAsset(bool forceLowLod)
	{
		return null;
	}

	public float GetUi3DPortraitScale()
	{
		return 1f;
	}

	public TroopTemplate[] GetSpawnedTroops()
	{
		return new TroopTemplate[0];
	}

	public TechniqueTemplate GetTechnique()
	{
		return null;
	}

	public TroopTemplate AsTroopTemplate { get { return null; } }
}
