using System.ComponentModel;
using JsonFx.Json;
using raksha;

namespace com.torvinex.wolf.config
{
	/// <summary>
	/// Settings for the whole game: the network's retries, the tutorial group the starting village is
	/// named after, the Android permissions asked for at start and the assets and buildings
	/// preloaded at start, and the error codes the engine-log triage lets pass or ignores. Other keys
	/// are skipped.
	/// </summary>
	public class Globals : RakshaItem
	{
		/// <summary>
		/// How often a failed send is tried again, and how many seconds apart.
		/// </summary>
		[DefaultValue(0)]
		public int networkRetryCount = 0;

		[DefaultValue(0f)]
		public float networkRetryWaitTime = 0f;

		[DefaultValue(0)]
		public int abTestTrackerTutorialGroup = 0;

		public string[] androidPermissions = new string[0];

		/// <summary>
		/// Engine error hashes that are logged but not raised as errors, and error codes that are
		/// not reported at all.
		/// </summary>
		public int[] passableUnityErrorCodes = new int[0];

		public int[] ignoredErrorCodes = new int[0];

		public string[] preloadAssets_id = new string[0];
		UnityAsset[] _preloadAssets = null;

		public string[] preloadBuildings_id = new string[0];
		BuildingTemplate[] _preloadBuildings = null;

		public Globals()
		{
		}

		public Globals(RakshaRoot root) : base(root)
		{
		}

		[JsonIgnore]
		public UnityAsset[] preloadAssets
		{
			get
			{
				if (_preloadAssets == null)
				{
					_preloadAssets = GetDb<GameConfig>().GetUnityAssetsList(preloadAssets_id);
				}
				return _preloadAssets;
			}
		}

		[JsonIgnore]
		public BuildingTemplate[] preloadBuildings
		{
			get
			{
				if (_preloadBuildings == null)
				{
					_preloadBuildings = GetDb<GameConfig>().GetBuildingsList(preloadBuildings_id);
				}
				return _preloadBuildings;
			}
		}

		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
					networkRetryCount = _input.ReadIntZ();
					break;
				case 2:
					networkRetryWaitTime = _input.ReadFloat();
					break;
				case 3:
					abTestTrackerTutorialGroup = _input.ReadIntZ();
					break;
				case 4:
					androidPermissions = _input.ReadStrings();
					break;
				case 5:
					preloadAssets_id = _input.ReadStrings();
					break;
				case 6:
					preloadBuildings_id = _input.ReadStrings();
					break;
				case 7:
					passableUnityErrorCodes = _input.ReadIntsZ();
					break;
				case 8:
					ignoredErrorCodes = _input.ReadIntsZ();
					break;
				default:
					_input.Skip();
					break;
			}
		}

		public override void Write(ProtoOutput _output)
		{
			if (networkRetryCount != 0)
			{
				_output.WriteZ(1, networkRetryCount);
			}
			if (networkRetryWaitTime != 0f)
			{
				_output.Write(2, networkRetryWaitTime);
			}
			if (abTestTrackerTutorialGroup != 0)
			{
				_output.WriteZ(3, abTestTrackerTutorialGroup);
			}
			_output.Write(4, androidPermissions);
			_output.Write(5, preloadAssets_id);
			_output.Write(6, preloadBuildings_id);
			_output.WriteZ(7, passableUnityErrorCodes);
			_output.WriteZ(8, ignoredErrorCodes);
		}
	}
}
