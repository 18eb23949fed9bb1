/*
 * Presentation model holding the session, profile and resource loader, and picking a dialog asset
 * and an optional feature flag; it is disposable.
 */
using System;
using com.torvinex.wolf.config;

public interface IPresentation : IDisposable
{
    Session UserSession { get; set; }
    PlayerProfile UserProfile { get; set; }
    ResourceLoader ResourceLoader { get; set; }
    UnityAsset GetDialogAssetFromConfig(GameConfig config);
    ClientFeatureFlags.ClientFeatureType? GetFeatureFlag();
}
