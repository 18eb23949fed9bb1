using com.torvinex.wolf.config;

public static class EntityTemplateCommonUtils
{
	public static UnityAsset GetPrefab(BuildingTemplate template)
	{
		return template.prefab;
	}
}
