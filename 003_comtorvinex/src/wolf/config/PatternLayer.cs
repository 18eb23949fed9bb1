/*
 * Pairs a pattern layer id with an image asset id and extension pairs, serialized under keys 1, 2
 * and 1000. The image property resolves image_id to a UnityAsset from the GameConfig database and
 * caches it in _image.
 */
using System.ComponentModel;
using raksha;
using JsonFx.Json;

namespace com.torvinex.wolf.config
{
	public partial class PatternLayer : RakshaItem 
	{
		#region Public fields

		public string id = string.Empty; 
		[DefaultValue("")]
		public string image_id = string.Empty; 
		public raksha.StringKeyStringValuePair[] extensions = new raksha.StringKeyStringValuePair[] {}; 

		#endregion
		#region Construction and initialization

	    /// <summary>
	    /// Empty constructor
	    /// </summary>
	    public PatternLayer() 
	    {
	    }

	    /// <summary>
	    /// Construct a new typed item with the specified root
	    /// </summary>
	    public PatternLayer(RakshaRoot root) : base(root)
	    {
	    }

	    #endregion
		#region Property accessors

	    [JsonIgnore]
	    public UnityAsset image {
	        get {
				// The database lookup runs only when _IsPropertyDirty reports that the cached
				// asset and image_id disagree. Otherwise _image is returned as it is.
				if (_IsPropertyDirty(_image, image_id)) {
					_image = this.GetDb<GameConfig>().GetUnityAssetById(image_id);
				}
				return _image;
	        }
	    }
	    private UnityAsset _image;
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

	            case 2: //image_id
					image_id = _input.ReadString();
					break;

				// Extension pairs sit at key 1000 and are read as a full array of
				// StringKeyStringValuePair items.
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
	    	// id is always written, even when empty, while an empty image_id is left out.
	    	_output.Write(1, id);
		
			if (!string.IsNullOrEmpty(image_id)) {
	    	    _output.Write(2, image_id);
			}
		
			// A null extensions array is skipped; an empty one is still written.
			if (extensions != null) {
				_output.Write(1000, (ProtoItem[])extensions);
			}		
	    }
		#endregion
	}	
}
