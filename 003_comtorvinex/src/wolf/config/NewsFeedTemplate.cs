/*
 * Describes a news feed entry by its id and the ids of two Unity assets, plus extension pairs. The
 * asset properties resolve those ids through the GameConfig database the item belongs to. ReadKey
 * fills the string ids and extensions from keyed input, and Write emits them back. Empty asset ids
 * are skipped on write. Each property getter checks _IsPropertyDirty against its cached asset and
 * current id before reusing the cache.
 */
using System.ComponentModel;
using raksha;
using JsonFx.Json;

namespace com.torvinex.wolf.config
{
	public partial class NewsFeedTemplate : RakshaItem 
	{
		#region Public fields

		public string id = string.Empty; 
		[DefaultValue("")]
		public string feedPrefab_id = string.Empty; 
		[DefaultValue("")]
		public string alertPrefab_id = string.Empty; 
		public raksha.StringKeyStringValuePair[] extensions = new raksha.StringKeyStringValuePair[] {}; 

		#endregion
		#region Construction and initialization

	    /// <summary>
	    /// Empty constructor
	    /// </summary>
	    public NewsFeedTemplate() 
	    {
	    }

	    /// <summary>
	    /// Construct a new typed item with the specified root
	    /// </summary>
	    public NewsFeedTemplate(RakshaRoot root) : base(root)
	    {
	    }

	    #endregion
		#region Property accessors

	    [JsonIgnore]
	    public UnityAsset feedPrefab {
	        get {
				// The lookup runs only when _IsPropertyDirty reports that the cached asset and
				// feedPrefab_id disagree. Otherwise the reference already held in _feedPrefab is
				// returned without a database call.
				if (_IsPropertyDirty(_feedPrefab, feedPrefab_id)) {
					_feedPrefab = this.GetDb<GameConfig>().GetUnityAssetById(feedPrefab_id);
				}
				return _feedPrefab;
	        }
	    }
	    private UnityAsset _feedPrefab;

	    [JsonIgnore]
	    public UnityAsset alertPrefab {
	        get {
				// Same caching pattern as feedPrefab, keyed on alertPrefab_id with _alertPrefab as
				// the cache.
				if (_IsPropertyDirty(_alertPrefab, alertPrefab_id)) {
					_alertPrefab = this.GetDb<GameConfig>().GetUnityAssetById(alertPrefab_id);
				}
				return _alertPrefab;
	        }
	    }
	    private UnityAsset _alertPrefab;
		#endregion
		#region Internal Read/Write

	    /// <summary>
	    /// Read a key
	    /// </summary>
	    protected override void ReadKey(int _key, ProtoInput _input) 
	    {
	        switch (_key) {
	            case 1: //id
					id = _input.ReadString();
					break;

	            case 2: //feedPrefab_id
					feedPrefab_id = _input.ReadString();
					break;

	            case 3: //alertPrefab_id
					alertPrefab_id = _input.ReadString();
					break;

				// Extensions sit at key 1000, apart from the regular field keys. They are read as
				// a whole array of key/value pair items.
				case 1000: //extensions
					extensions = (raksha.StringKeyStringValuePair[])_input.ReadObjects(typeof(raksha.StringKeyStringValuePair));
					break;
	            default:
	                _input.Skip();
	                break;
	        }
	    }

	    /// <summary>
	    /// Writes non-default properties
	    /// </summary>
	    public override void Write(ProtoOutput _output) 
	    {
	    	// The id is written even when empty, unlike the two asset ids below, which are left
	    	// out when empty.
	    	_output.Write(1, id);
		
			if (!string.IsNullOrEmpty(feedPrefab_id)) {
	    	    _output.Write(2, feedPrefab_id);
			}
		
			if (!string.IsNullOrEmpty(alertPrefab_id)) {
	    	    _output.Write(3, alertPrefab_id);
			}
		
			// Only a null array is skipped. The initializer makes extensions an empty array, so an
			// unchanged instance still passes an empty array to the output.
			if (extensions != null) {
				_output.Write(1000, (ProtoItem[])extensions);
			}		
	    }
		#endregion
	}	
}
