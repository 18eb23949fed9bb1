/*
 * Cuts portrait sprites out of UI atlases into standalone Texture2D objects and keeps them in
 * dictionaries keyed by id. PortraitTextureFromAtlas does the pixel copy and mask baking.
 * AvatarPortraitTextureFromAtlas uses it for player avatars and lays a faction background under
 * each portrait. InGamePortraitTextureFromAtlas uses it to rebuild masked portrait and overlay
 * textures from a TileWorld. Portraits builds both users around one shared extractor. Each cache
 * owns its textures and destroys them with Object.Destroy when it clears or replaces them.
 */
using System.Collections.Generic;
using com.torvinex.wolf.config;
using UnityEngine;

/// <summary>
/// Holds avatar textures in two dictionaries, troops and combiners, both keyed by identity id;
/// lookups check the troop dictionary first.
/// </summary>
public class AvatarPortraitTextureFromAtlas {
	private readonly IPortraitTextureFromAtlas portraitTextureFromAtlas;
	private readonly TroopIdentityTemplate[] troopIdentities;
	private readonly CombinerIdentity[] combinerIdentities;
	private readonly ResourceLoader resourceLoader;
	public Dictionary<string, Texture2D> troopPortraitTextures { get; private set; }
	public Dictionary<string, Texture2D> combinerPortraitTextures { get; private set; }
	
	public AvatarPortraitTextureFromAtlas(IPortraitTextureFromAtlas portraitTextureFromAtlas,
		TroopIdentityTemplate[] troopIdentities, CombinerIdentity[] combinerIdentities, ResourceLoader resourceLoader) {
		this.portraitTextureFromAtlas = portraitTextureFromAtlas;
		this.troopIdentities = troopIdentities;
		this.combinerIdentities = combinerIdentities;
		this.resourceLoader = resourceLoader;
		troopPortraitTextures = new Dictionary<string, Texture2D>();
		combinerPortraitTextures = new Dictionary<string, Texture2D>();
	}

	/// <summary>
	/// Does nothing if either dictionary already has the id. Otherwise it searches the troop
	/// identities and then the combiner identities, and builds the texture from the first match. An
	/// id found in neither list leaves both dictionaries unchanged.
	/// </summary>
	public void GeneratePlayerAvatar(string id) {
		if (GetNewTexture(id) != null) {
			// Asset already generated so no need to create avatar again, until we want avatar to update based on level up content
			return;
		}

		var troopIdentityTemplate = ArrayUtils.Find(troopIdentities, t => t.id == id);
		if (troopIdentityTemplate != null) {
			GenerateTroop(troopIdentityTemplate.portraitSprite, troopIdentityTemplate.id, troopPortraitTextures);
			AddPortraitBackground(troopIdentityTemplate.id, troopIdentityTemplate.faction_id, troopPortraitTextures);
		}
		else {
			var combinerIdentity = ArrayUtils.Find(combinerIdentities, c => c.id == id);
			if (combinerIdentity != null) {
				GenerateTroop(combinerIdentity.portraitSprite, combinerIdentity.id, combinerPortraitTextures);
				AddPortraitBackground(combinerIdentity.id, combinerIdentity.faction_id, combinerPortraitTextures);
			}
		}
	}

	/// <summary>
	/// Unlike GeneratePlayerAvatar, this does not skip ids that are already cached; each troop's
	/// entry is rebuilt and overwritten.
	/// </summary>
	public void GenerateTroops(TroopIdentityTemplate[] troops) {
		foreach(var troop in troops) {
			GenerateTroop(troop.portraitSprite, troop.id, troopPortraitTextures);
			AddPortraitBackground(troop.id, troop.faction_id, troopPortraitTextures);
		}
	}

	public void GenerateCombiners(CombinerIdentity[] combiners) {
		foreach(var combiner in combiners) {
			GenerateTroop(combiner.portraitSprite, combiner.id, combinerPortraitTextures);
			AddPortraitBackground(combiner.id, combiner.faction_id, combinerPortraitTextures);
		}
	}
	
	/// <summary>
	/// A heightOffset of 30 trims 30 rows off the bottom of the sprite (see Create). The texture
	/// stays CPU-readable. A null asset or failed extraction stores nothing, which
	/// AddPortraitBackground then detects.
	/// </summary>
	private void GenerateTroop(UnityAsset resourceAsset, string id, Dictionary<string, Texture2D> store) {
		if (resourceAsset != null) {
			Texture2D texture = portraitTextureFromAtlas.GenerateNewTexture(resourceAsset, heightOffset: 30, makeNoLongerReadable: false);
			if (texture != null) {
				store[id] = texture;
			}
		}
	}

	/// <summary>
	/// Runs only if GenerateTroop stored a texture for the id. Any faction string other than
	/// exactly "autobot" gets the decepticon background. On success the combined texture replaces
	/// the entry and the bare unit texture is destroyed. If the background fails to load, the bare
	/// texture stays in the store.
	/// </summary>
	private void AddPortraitBackground(string id, string faction, Dictionary<string, Texture2D> store) {
		if (store.ContainsKey(id) && resourceLoader != null) {
			var unitTexture = store[id];
			var isAutobot = faction == "autobot";
			
			Texture2D bgTexture = resourceLoader.LoadWithFallback(config => !isAutobot ? config.uiConfig.decepticonAvatarBackground : config.uiConfig.autbotAvatarBackground) as Texture2D;
			if (bgTexture != null) {
				store[id] = TextureUtils.CombineTextures(bgTexture, unitTexture);
				Object.Destroy(unitTexture);
			}
		}
	}

	public void EnsureAvatar(string id) {
		if (!HasAvatar(id)) {
			GeneratePlayerAvatar(id);
		}
	}

	public bool HasAvatar(string id) {
		return troopPortraitTextures.ContainsKey(id) || 
			combinerPortraitTextures.ContainsKey(id);
	}
	
	/// <summary>
	/// If an id is in both dictionaries, the troop texture is the one returned.
	/// </summary>
	public Texture2D GetNewTexture(string id) {
		if (troopPortraitTextures.ContainsKey(id)) {
			return troopPortraitTextures[id];
		}
		if (combinerPortraitTextures.ContainsKey(id)) {
			return combinerPortraitTextures[id];
		}

		return null;
	}

	/// <summary>
	/// Keys are copied into a list first because removing entries while enumerating a dictionary's
	/// Keys would throw. The kept id survives in whichever dictionary holds it. A null idToKeep
	/// matches no key, so everything is destroyed.
	/// </summary>
	public void ClearTextures(string idToKeep) {
		List<string> keys = new List<string>(troopPortraitTextures.Keys);
		keys.ForEach(delegate(string key) {
			if (key != idToKeep) {
				Object.Destroy(troopPortraitTextures[key]);
				troopPortraitTextures.Remove(key);
			}
		});
		
		keys = new List<string>(combinerPortraitTextures.Keys);
		keys.ForEach(delegate(string key) {
			if (key != idToKeep) {
				Object.Destroy(combinerPortraitTextures[key]);
				combinerPortraitTextures.Remove(key);
			}
		});
	}
}

/// <summary>
/// Per-battle portrait cache. Both dictionaries are keyed by the portrait asset's id, not by troop
/// id.
/// </summary>
public class InGamePortraitTextureFromAtlas {
	private readonly Dictionary<string, Texture2D> portraitTextures;
	private readonly Dictionary<string, Texture2D> overlayTextures;
	private readonly IPortraitTextureFromAtlas portraitTextureFromAtlas;
	private readonly ResourceLoader resourceLoader;

	public InGamePortraitTextureFromAtlas(IPortraitTextureFromAtlas portraitTextureFromAtlas, ResourceLoader resourceLoader) {
		this.portraitTextureFromAtlas = portraitTextureFromAtlas;
		this.resourceLoader = resourceLoader;
		portraitTextures = new Dictionary<string, Texture2D>();
		overlayTextures = new Dictionary<string, Texture2D>();
	}
	
	/// <summary>
	/// If the feature flag is off, the method returns before clearing, so earlier textures stay
	/// cached. With generate false it only clears.
	/// </summary>
	public void GeneratePortraits(TileWorld world, bool generate = true) {
		if (!ClientFeatureFlags.IsFeatureEnabled(ClientFeatureFlags.ClientFeatureType.TextureTroopPortraits)) {
			return;
		}
		
		//Clear up any textures
		ClearTextures();

		if (generate) {
			GenerateTroops(world);
			GenerateCombiners(world);
		}
	}

	/// <summary>
	/// Troops with missing templates, upgrade paths, identities or portrait assets are skipped
	/// silently. If two troops share a portrait asset id, the last one processed keeps the slot.
	/// </summary>
	private void GenerateTroops(TileWorld world) {
		if (world == null || world.Setup == null || world.Setup.GetTroops() == null) {
			return;
		}
		
		foreach (TroopTemplate troopTemplate in world.Setup.GetTroops()) {
			if (troopTemplate == null || troopTemplate.troopUpgradePath == null || troopTemplate.troopUpgradePath.troopIdentity == null) {
				continue;
			}
			
			UnityAsset portraitResourceAsset = troopTemplate.troopUpgradePath.troopIdentity.portraitSprite;
			if (portraitResourceAsset == null) {
				continue;	
			}
			
			// Passing true frees the CPU-side pixel copy after upload. That is possible here
			// because only the baking step reads this texture, and it is destroyed afterwards.
			Texture2D newTexture = portraitTextureFromAtlas.GenerateNewTexture(portraitResourceAsset, 
				makeNoLongerReadable: true);

			if (newTexture != null)
			{
				Texture2D newPortraitTexture = PortraitMaterialToTexture(newTexture);
				portraitTextures[portraitResourceAsset.id] = newPortraitTexture;

				///////// GENERATE TROOP OVERLAY TEXTURE
				Texture2D newOverlayTexture = OverlayMaterialToTexture(newTexture);
				overlayTextures[portraitResourceAsset.id] = newOverlayTexture;
				// The raw extracted texture is only an input to the two bakes, so it is destroyed
				// once both masked copies exist.
				Object.Destroy(newTexture);
			}
		}
	}

	/// <summary>
	/// Only the attacker's single combiner is handled. It is stored unmasked and gets no overlay,
	/// so GetOverlayTexture returns null for its asset id.
	/// </summary>
	private void GenerateCombiners(TileWorld world) {
		if (world.AttackerState == null || world.AttackerState.Combiner == null || world.AttackerState.Combiner.combiner == null) {
			return;
		}
		
		UnityAsset portraitResourceAsset = world.AttackerState.Combiner.combiner.portraitSprite;
		Texture2D newTexture = portraitTextureFromAtlas.GenerateNewTexture(portraitResourceAsset, 
			makeNoLongerReadable: true);

		if (newTexture != null) {
			portraitTextures[portraitResourceAsset.id] = newTexture;
		}
	}

	/// <summary>
	/// The portrait and the overlay share the same bake material and differ only in the mask
	/// texture they pass.
	/// </summary>
	private Texture2D PortraitMaterialToTexture(Texture2D newTexture) {
		Texture2D maskTexture = resourceLoader.LoadWithFallback(config => config.uiConfig.troopTextureMask) as Texture2D;
		
		Material bakeMaterial = resourceLoader.LoadWithFallback(config => config.uiConfig.troopTextureMaterial) as Material;
		return portraitTextureFromAtlas.BakeTexture(newTexture, maskTexture, bakeMaterial);
	}
	
	private Texture2D OverlayMaterialToTexture(Texture2D newTexture) {
		Texture2D maskTexture = resourceLoader.LoadWithFallback(config => config.uiConfig.overlayTroopTextureMask) as Texture2D;
		
		Material bakeMaterial = resourceLoader.LoadWithFallback(config => config.uiConfig.troopTextureMaterial) as Material;
		return portraitTextureFromAtlas.BakeTexture(newTexture, maskTexture, bakeMaterial);
	}
	
	public Texture2D GetNewTexture(string id) {
		return portraitTextures.ContainsKey(id) ? portraitTextures[id] : null;
	}
	
	public Texture2D GetOverlayTexture(string id) {
		return overlayTextures.ContainsKey(id) ? overlayTextures[id] : null;
	}
	
	/// <summary>
	/// Textures are destroyed before the dictionaries are emptied; clearing first would lose the
	/// only references to them.
	/// </summary>
	public void ClearTextures() {
		foreach (Texture2D texture in portraitTextures.Values) Object.Destroy(texture);
		foreach (Texture2D texture in overlayTextures.Values) Object.Destroy(texture);
		portraitTextures.Clear();
		overlayTextures.Clear();
	}
}

/// <summary>
/// Loads through ResourceLoader.Instance rather than any injected loader. Returns null if the link
/// or its atlas is missing.
/// </summary>
public class PortraitTextureFromAtlas : IPortraitTextureFromAtlas {
	public Texture2D GenerateNewTexture(UnityAsset resourceAsset, int heightOffset = 0, bool makeNoLongerReadable = true) {
		
		ResourceLink link = (ResourceLink) ResourceLoader.Instance.Load(resourceAsset);
		if (link != null) {
			var atlas = (UIAtlas)link.Resource;
			if (atlas != null) {
				UISpriteData spriteData = atlas.GetSprite(link.SpriteName);
				return Create(spriteData, atlas.texture, heightOffset, makeNoLongerReadable);
			}
		}

		return null;
	}
	
	/// <summary>
	/// Atlas sprite y is measured from the top, while GetPixels counts rows from the bottom.
	/// Example: atlas height 1024, sprite y 100, height 200, heightOffset 30 gives height 170 and
	/// row 1024-100-170 = 754. That reads rows 754 to 923, keeping the top 170 rows and dropping
	/// the bottom 30. GetPixels requires the atlas texture to be readable.
	/// </summary>
	private Texture2D Create(UISpriteData spriteData, Texture spriteAtlas, int heightOffset, bool makeNoLongerReadable)
    {
		int lastX = spriteData.x;
		int lastY = spriteData.y;
		int lastWidth = spriteData.width;
		int lastHeight = spriteData.height;

		lastHeight = lastHeight - heightOffset;
		
        Texture2D textureFromAtlas = ((Texture2D)spriteAtlas);
        int row = textureFromAtlas.height - lastY - lastHeight;
		Color[] pix = textureFromAtlas.GetPixels(lastX, row, lastWidth, lastHeight);
        return this.CreateTexture(lastWidth, lastHeight, pix, makeNoLongerReadable);
    }

	private Texture2D CreateTexture(int width, int height, Color[] pix, bool makeNoLongerReadable) {
		// ARGB32 with no mipmaps. Apply(false, ...) uploads without building mip levels and
		// optionally drops the CPU copy.
		var tex = new Texture2D(width, height, TextureFormat.ARGB32, false);
		
		tex.SetPixels(pix);
		tex.Apply(false, makeNoLongerReadable);

		return tex;
    }

    public Texture2D BakeTexture(Texture2D newTexture, Texture2D maskTexture, Material maskMaterial) {
       return UiMaskBakeUtil.ApplyMask(newTexture, maskTexture, maskMaterial);
    }
}

public class Portraits {
	private readonly IPortraitTextureFromAtlas portraitTextureFromAtlas;

	/// <summary>
	/// Both caches share one extractor. The avatar cache captures the identity arrays from
	/// Config.Shared at construction time.
	/// </summary>
	public Portraits() {
		portraitTextureFromAtlas = new PortraitTextureFromAtlas();
		var config = Config.Shared;
		Avatar = new AvatarPortraitTextureFromAtlas(portraitTextureFromAtlas, config.troopIdentities, config.combinerIdentities, ResourceLoader.Instance);
		InGamePortrait = new InGamePortraitTextureFromAtlas(portraitTextureFromAtlas, ResourceLoader.Instance);
	}
	
	public AvatarPortraitTextureFromAtlas Avatar { get; private set;}
	public InGamePortraitTextureFromAtlas InGamePortrait { get; private set;}
}
