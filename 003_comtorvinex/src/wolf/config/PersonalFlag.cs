/*
 * Holds a flag tied to an avatar by avatar_id. The avatar property resolves that id to an
 * AvatarTemplate through the GameConfig database and caches it in _avatar. Only key 4 is read and
 * written; any other key is skipped.
 */
using System.ComponentModel;
using raksha;
using JsonFx.Json;

namespace com.torvinex.wolf.config
{
	public partial class PersonalFlag : RakshaItem 
	{
		#region Public fields

		[DefaultValue("")]
		public string avatar_id = string.Empty; 

		#endregion
		#region Construction and initialization

	    /// <summary>
	    /// Empty constructor
	    /// </summary>
	    public PersonalFlag() 
	    {
	    }

	    /// <summary>
	    /// Construct a new typed item with the specified root
	    /// </summary>
	    public PersonalFlag(RakshaRoot root) : base(root)
	    {
	    }

	    #endregion
		#region Property accessors

	    [JsonIgnore]
	    public AvatarTemplate avatar {
	        get {
				// The lookup runs only when _IsPropertyDirty reports the cached avatar out of step
				// with avatar_id. Otherwise _avatar is reused.
				if (_IsPropertyDirty(_avatar, avatar_id)) {
					_avatar = this.GetDb<GameConfig>().GetAvatarById(avatar_id);
				}
				return _avatar;
	        }
	    }
	    private AvatarTemplate _avatar;
		#endregion
		#region Internal Read/Write

	    /// <summary>
	    /// Read a key
	    /// </summary>
	    protected override void ReadKey(int _key, ProtoInput _input) 
	    {
	        switch (_key) {
	            case 4: //avatar_id
					avatar_id = _input.ReadString();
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
			// An empty avatar_id is not written, so reading the output leaves the empty-string
			// initializer in place.
			if (!string.IsNullOrEmpty(avatar_id)) {
	    	    _output.Write(4, avatar_id);
			}
		
	    }
		#endregion
	}	
}
