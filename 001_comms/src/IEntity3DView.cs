using com.torvinex.wolf.config;

/// <summary>
/// Functions that a 3D view of an entity needs to expose to the UI.
/// </summary>
public interface IEntity3DView {
    /// <summary>
    /// Id of the troop this view shows.
    /// </summary>
    string TroopId { get; }

    /// <summary>
    /// External attachments on specific sockets that the entity came with
    /// </summary>
    AttachmentSocketTemplate[] GetAttachments();

    /// <summary>
    /// The faction of the entity.
    /// </summary>
    FactionConfig GetFaction ();

    /// <summary>
    /// Gets the preferred UI asset for the troop.
    /// </summary>
    UnityAsset GetUiPrefabAsset (bool forceLowLod);

    /// <summary>
    /// Gets the scaling factor preference for the UI rendering of the model.
    /// </summary>
    /// <returns></returns>
    float GetUi3DPortraitScale ();

    /// <summary>
    /// Get all the troops that are included inside the entity as it was built
    /// </summary>
    TroopTemplate[] GetSpawnedTroops();

    /// <summary>
    /// Gets the techqnique that the entity was built with
    /// </summary>
    TechniqueTemplate GetTechnique ();

    /// <summary>
    /// The entity seen as a troop template.
    /// </summary>
    TroopTemplate AsTroopTemplate { get; }
}
