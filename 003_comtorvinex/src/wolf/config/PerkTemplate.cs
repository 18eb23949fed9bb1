/*
 * Base perk definition holding an id, a requirement referenced by id and extension pairs. It can
 * be read directly or through ReadAndCreate, which chooses the concrete class first. Key 3 in the
 * stream marks a derived perk's nested payload. ReadAndCreate scans for that key to choose between
 * ValueModifierPerk and PerkTemplate, then rewinds and reads the whole message into the chosen
 * instance. Write here emits only the base fields and leaves key 3 to subclasses.
 */
using System.ComponentModel;
using raksha;
using JsonFx.Json;

namespace com.torvinex.wolf.config
{
	public partial class PerkTemplate : RakshaItem , DerivedRakshaItem
	{
		#region Public fields

		[DefaultValue("")]
		public string id = string.Empty; 
		[DefaultValue("")]
		public string requirement_id = string.Empty; 
		public raksha.StringKeyStringValuePair[] extensions = new raksha.StringKeyStringValuePair[] {}; 

		#endregion
		#region Construction and initialization

	    /// <summary>
	    /// Empty constructor
	    /// </summary>
	    public PerkTemplate() 
	    {
	    }

	    /// <summary>
	    /// Construct a new typed item with the specified root
	    /// </summary>
	    public PerkTemplate(RakshaRoot root) : base(root)
	    {
	    }

	    #endregion
		#region Property accessors

	    [JsonIgnore]
	    public RequirementTemplate requirement {
	        get {
				// The requirement is looked up only when _IsPropertyDirty reports that
				// _requirement and requirement_id disagree.
				if (_IsPropertyDirty(_requirement, requirement_id)) {
					_requirement = this.GetDb<GameConfig>().GetRequirementById(requirement_id);
				}
				return _requirement;
	        }
	    }
	    private RequirementTemplate _requirement;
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

	            case 2: //requirement_id
					requirement_id = _input.ReadString();
					break;


	            // Key 3 holds a nested message that is read back into this same instance rather
	            // than into a separate object.
	            case 3:
					_input.ReadObject(this);
					break;
				case 100: //extensions
					extensions = (raksha.StringKeyStringValuePair[])_input.ReadObjects(typeof(raksha.StringKeyStringValuePair));
					break;
	            default:
	                _input.Skip();
	                break;
	        }
	    }

	    /// <summary>
	    /// Derived classes of PerkTemplate define the various
	    /// types of non-trivial perks that exist.  This will
	    /// create an instance of the appropriate subclass.
	    /// </summary>
	    public static PerkTemplate ReadAndCreate(ProtoInput _input)
	    {
			// The checkpoint lets the scan below consume field headers and then rewind. The chosen
			// type can then read the full message from its start.
			var checkpoint = _input.StartCheckPoint();
	        PerkTemplate result = null;

	        // Loops until a subtype is chosen or ReadFieldHeader returns 0, which ends the scan.
	        // Every field other than 3 is skipped to reach the next header. For example, keys 1,
	        // 2, 3 yield ValueModifierPerk after skipping 1 and 2, while keys 1, 100 yield a plain
	        // PerkTemplate.
	        while (result == null) {
	            var key = _input.ReadFieldHeader();
	            if (key == 0) {
	                break;
	            }

	            switch (key) {
	                case 3:
	                    result = new ValueModifierPerk();
	                    break;
                    default:
                        _input.Skip();
                        break;
	            }
	        }

	        if (result == null) {
	            result = new PerkTemplate();
	        }

	        // Rewinding before ReadObject is required. Without it, the fields already skipped
	        // during the scan would be missing from result.
	        _input.RestoreCheckpoint(checkpoint);
	        _input.ReadObject(result);
	        return result;
	    }

	    /// <summary>
	    /// Writes non-default properties
	    /// </summary>
	    public override void Write(ProtoOutput _output) 
	    {
			if (!string.IsNullOrEmpty(id)) {
	    	    _output.Write(1, id);
			}
		
			if (!string.IsNullOrEmpty(requirement_id)) {
	    	    _output.Write(2, requirement_id);
			}
		
	    
			// Perk extensions use key 100, and a null array is left out.
			if (extensions != null) {
				_output.Write(100, (ProtoItem[])extensions);
			}		
	    }
		#endregion
	}	
}
