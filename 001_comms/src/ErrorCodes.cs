/// <summary>
/// Defines all error codes used in the game for logging purposes.
/// </summary>
public static class ErrorCodes
{
    /// <summary>
    /// Zero means no error and -1 marks a Unity error; all other codes are positive and must stay
    /// unique.
    /// </summary>
    public const int NotError = 0;
    public const int UnityError = -1;

	//standard code Errors
	//***Please add a meaningful comment for each constant
	public const int Net = 9;	// Error found in Networking
	/// <summary>
	/// Some numbers are skipped, such as 21 and 1033's neighbours, so take the next free value
	/// rather than counting entries.
	/// </summary>
	public const int GatewayError = 10;	// Gateway
	public const int RpcError = 11;	// error found in a callback ( response to an API call)
	public const int ConfigLoad = 12;	// error raised at intial setup when attempting to load config 
	public const int ResourceMissing = 13;	// Error message to indicate an resource is missing
	public const int SpriteMissing = 14;	// Error message to indicate an image is card is missing
	public const int CommsQueueError = 15;	// Error found in Queing up calls to the API
	public const int PrefabSetup = 16;	// issue found when setting up a prefab
	public const int HarvestResource = 17;	// issue found when creating resource heads to distribute resource
	public const int ResourceDistribution = 18;	// Issue found when distributing resource value from one place to stat bars
	public const int SceneTransition = 19;		//Issue  found when transitioning between scenes
	public const int TileWorld = 20;	// tile world issue has occurred
	public const int SoundInit = 22;	// Issue found when attempting to setup sound
	public const int AllianceRoleChange = 23;	// Issue found in transitioning when changing alliance roles
	public const int AllianceContestNotFound = 24;	// Issue found when no alliances contest can be found
	public const int LeaderboardLoad = 25;	// Issue found when loading in the leaderboards
	public const int AssetError = 26;	// Use this error code code to indicate an Asset issue has occurred
	public const int Actions = 27;	// Issue found when using Actions from Terratore
	public const int LoadProfile = 28;	//Issue found when loading a player profile
	public const int PlayerStat = 29;	// Issue found when player stats are malforemd or wrong or one is missing

	public const int PluginError = 30;  //Use this error code to indicate that a Native code (iOS/Android) plugin has failed.
	public const int AssetBundleError = 31;     //Extend for generic issues caused by AssetBundle loading errors
	public const int ObbError = 32; //Use this error code code to indicate an APK-OBB issue has occurred

	public const int Profile = 33;	// Issue found when a profile has invalid resources
	public const int Troop = 34;	// Indicates a problem with a troop
	public const int RoosterError = 35;	// Indicates a problem with the rooster

	public const int BuildingError = 36; //Use this error code to indicate problem that prevents the building from being constructed 

	public const int UserFingerprintError = 37;	//Issue found when checking the user's fingerprint
	public const int MapNodeViewError = 38; //Use this error code to MapNodeView naming mistakes.

	public const int ReplayRandomSeedOutOfSync = 39;	// Issue found when playback seed iterations get out of sync with original timeline seed iterations
	#region Store Related Errors
	//Use these error codes for all store-related issues which arise while processing a transaction

	public const int PurchaseNotInProgress = 40;	// the user unexpectedly cancelled the purchase
	public const int PurchaseIncorrectSku = 41;	// digital content does not match what the user paid for
	public const int PurchaseBadDeveloperPayload = 42;	// transactional payload does not match what we expected
	public const int PurchaseFailed = 43;	// transaction failed by the store for some unspecified reason
	#endregion

	public const int Reward = 44;	// issue found in issuing a reward at the end of battle.

	public const int RequirementSwitchPredicate = 45;	// issue found when loading the config for a RequirementSwitch config

	public const int ConfigParse = 46; // issue found when config can't be parsed

	// Consider this error code deprecated, actually. Turns out we didn't use it.
	// Issue found in with uniquely identifying entities; could be anything in the chain of their data, from their gameObject's name to their ContainerEntry ID.
	public const int EntityUID = 47;

	public const int DefenderTitanLevel = 48;	//Issue found with the Defender titan level

	/// <summary>
	/// Used when the asset bundle manifest fails to download.
	/// </summary>
	public const int AssetBundleManifestDownloadFail = 49;

	public const int TroopDonation = 50; //Issue found while donating troops (e.g. invalid requirements)

	public const int TileWorldDeterminism = 51; // Issue found after battle when comparing entity snapshots to the live data

	public const int ReplayOutOfSync = 52; // Issue found mid-battle for when entity snapshots don't match

	public const int Feedback = 53; // Issue coming from feedback
	public const int SessionError = 54; // Issue found in sessions	
    public const int HardCrash = 55;    // Hard crash issues reported through the bugsense handler

    public const int BattleValidatorFail = 56; // Issue found with battlevalidator

    public const int InvalidSwitch = 57; //Issue found with switch configs

    public const int TooManyVertPanel = 58; //Issue found about having too many vertical panels

    public const int UnlocalisedText = 59; //Issue found about Unlocalised Text

    public const int UISetup = 60; //Issue found at setting up UI

    public const int MeshUnreadable = 61; // An apk build with a readable mesh will cause memory issues.

    public const int NoFaction = 62; //Issue found with having no faction set

    public const int TroopMissing = 63; //Issue found with deploying a troop that does not exist

    public const int NotEnoughXpAndSpark = 64; //Issue found if buyout all is called but there's not enough spark and xp

    public const int NoCampaign = 65; //Issue found if the campaign is null


    public const int InvalidVariant = 66; //Issue found with ab variants being incorrect type

	public const int GoogleConversionTrackingError = 67; // Issue found when setting up Google conversion tracking

	/// <summary>
	/// Used when an event is logged to Facebook before the SDK has been initialised.
	/// </summary>
	public const int CannotLogEventFacebookNotInitialized = 68;

	// BUGSENSE ERROR CODING
    public const int RestoreIAPFailed = 69; //Issue found while restoring IAP

    public const int PurchaseValidationFailed = 70; //Issue found when validating purchase

	public const int ConsumeComplete = 71; //For when dev purchases should only be validated after consumption
	//A second purchase before consuming the first one will loose the transaction data from the latest. The workaround is to only start
	//a new purchase after the previous one has been consumed. This state will bring up a popup that should say "Wait" before processing the next payment

	public const int Swrve_Error = 72; //For issues with Swrve

	public const int MissingIAPParameters = 73; //Issue found when missing parameters for IAP

	/// <summary>
	/// Used for timeline issues.
	/// </summary>
	public const int TimelineError = 74;

	public const int AssetBundleDownloadError = 75; //Issue found when downloading asset bundles

	public const int EGL_Error = 76; // à§¹à¿ An error people keep finding hilarious à§¹à¿

	public const int GooglePlayLoginError = 77; // For unhandled errors in Google loging step. 

	public const int Audio = 78; // For Audio setup issues

	public const int AnalyticsError = 79; // For Analytics setup issues

	public const int ProjectileError = 80; // For Projectile issues

	public const int AssetBundleNotLoadedError = 81; // For when an Asset has an AssetBundle requirement that isn't met

	public const int NotEnoughDiskSpaceForAssetBundles = 82; // For when you don't have enough space to download an asset bundle or that we need to reserve for saveable data

	public const int CanNotGetDiskSpaceAvailable = 83; // For when we aren't able to get the available disk space
	
	//AttributionManager Error Codes
	public const int AttributionErrorCodeNotValid = 84; // For when the error code is unregnistered
	/// <summary>
	/// Used when attribution is used before it has been initialised.
	/// </summary>
	public const int AttributionNotInited = 85;

    /// <summary>
    /// Used when an audio prefab cannot be added to the sound setup.
    /// </summary>
    public const int SoundAddAudioPrefab = 86;

     //Contest events

    public const int InvalidContestConfig = 87;
    /// <summary>
    /// Used when a scene fails to load.
    /// </summary>
    public const int SceneLoadFail = 88;
	
	//battle Type error
    public const int UnknownBattleType = 89;

    /// <summary>
    /// IAPWarning and IAPInfo carry lower-severity store messages under their own codes.
    /// </summary>
    public const int IAPWarning = 90;
    public const int IAPInfo = 91;

    public const int UrlSprite = 92; //For when Url Sprites fail to download

	/// <summary>
	/// Kept outside the sequential range, so new codes should not be numbered after it.
	/// </summary>
	public const int PLAYING_ON_ANOTHER_DEVICE = 1033;
}
