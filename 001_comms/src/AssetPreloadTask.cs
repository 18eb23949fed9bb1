/*
 * Warms caches during loading with an iterator that loads configured assets, shared UI prefabs,
 * building prefabs and fonts. It yields between steps and pins pooled objects with retainAlways.
 * It adds progress in two parts, then flags the session's asset login as finished.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using com.torvinex.wolf.config;

public class AssetPreloadTask : LoadingTask
{
	protected override IEnumerable Load()
	{
	    var session = GetComponent<Session>();

        yield return new WaitForSeconds(0.2f);
        
		var assets = Config.SharedBaked.globals.preloadAssets;

		for (int i = 0; i < assets.Length; i++)
		{
			var asset = assets[i];
			Preload(asset);

			// Yielding after each asset spreads the loads over frames, one asset per frame.
			yield return null;
		}

		Sound.EnsureInitialized();
		yield return null;

		ResourceLoader.Instance.Pool.Retain("preload_canvadHud", CanvasHud.LoadPrefab(), retainAlways: true);
		yield return null;

		ResourceLoader.Instance.Pool.Retain("preload_sidebar", SideBar.LoadBakedPrefab(), retainAlways: true);
		yield return null;

		ShopDialog.PreloadPrefab();
		yield return null;
		
		PortraitPanelSymbol.PreloadThreeDimensionalMaterials();
		yield return null;
		
		PreBattleScreen.PreloadPrefab();
		yield return null;

		// Progress is added in two parts, 0.6 here and 0.3 after buildings and fonts, so this
		// method adds 0.9 in total.
		AddProgress(0.6f);
		var buildings = Config.SharedBaked.globals.preloadBuildings;

		for (int i = 0; i < buildings.Length; i++)
		{
			var building = buildings[i];
			// Null building entries are skipped without spending a frame.
			if (building != null)
			{
				Preload(EntityTemplateCommonUtils.GetPrefab(building));
				yield return null;
			}
		}
		
		RootUI.Instance.PreloadFonts();

		AddProgress(0.3f);

		yield return null;

        // The Session component may be absent; then the flag is simply not set.
        if (session != null)
        {
            session.AssetLoginFinished = true;
        }
    }

	private void Preload(UnityAsset asset)
	{
		if (asset == null)
		{
			return;
		}

		var obj = ResourceLoader.Instance.Load(asset);
		// The pool key is "preload_" plus the asset id, so id "x" gives "preload_x".
		ResourceLoader.Instance.Pool.Retain("preload_" + asset.id, obj, retainAlways: true);
	}
}
