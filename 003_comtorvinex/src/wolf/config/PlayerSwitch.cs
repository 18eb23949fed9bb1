/*
 * Names a player switch by id, with a flag for whether it is server awarded and extension pairs,
 * serialized under keys 1, 2 and 1000.
 */
using System.ComponentModel;
using raksha;
using JsonFx.Json;

namespace com.torvinex.wolf.config
{
	public partial class PlayerSwitch : RakshaItem 
	{
		#region Public fields

		public string id = string.Empty; 
		[DefaultValue(false)]
		public bool serverAwarded = false; 
		public raksha.StringKeyStringValuePair[] extensions = new raksha.StringKeyStringValuePair[] {}; 

		#endregion
		#region Construction and initialization

	    /// <summary>
	    /// Empty constructor
	    /// </summary>
	    public PlayerSwitch() 
	    {
	    }

	    /// <summary>
	    /// Construct a new typed item with the specified root
	    /// </summary>
	    public PlayerSwitch(RakshaRoot root) : base(root)
	    {
	    }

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

	            case 2: //serverAwarded
					serverAwarded = _input.ReadBool();
					break;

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
	    	// id is written unconditionally, whether empty or not.
	    	_output.Write(1, id);
		
			// serverAwarded is written only when true; an absent key reads back as false.
			if (serverAwarded) {
	    	    _output.Write(2, serverAwarded);
			}
		
			// A null extensions array is skipped, while an empty one is still written.
			if (extensions != null) {
				_output.Write(1000, (ProtoItem[])extensions);
			}		
	    }
		#endregion
	}	
}
