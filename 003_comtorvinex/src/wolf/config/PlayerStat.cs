/*
 * Defines a player statistic by id, with a lifetime in days, a visibility flag and extension
 * pairs. Write omits any value equal to its initializer, so a reader that sees no key for a field
 * keeps that initializer.
 */
using System.ComponentModel;
using raksha;
using JsonFx.Json;

namespace com.torvinex.wolf.config
{
	public partial class PlayerStat : RakshaItem 
	{
		#region Public fields

		[DefaultValue("")]
		public string id = string.Empty; 
		/// <summary>
		/// daysToLive defaults to 8, not 0, and Write compares against 8 to match.
		/// </summary>
		[DefaultValue(8)]
		public uint daysToLive = 8; 
		[DefaultValue(false)]
		public bool visibleToPlayer = false; 
		public raksha.StringKeyStringValuePair[] extensions = new raksha.StringKeyStringValuePair[] {}; 

		#endregion
		#region Construction and initialization

	    /// <summary>
	    /// Empty constructor
	    /// </summary>
	    public PlayerStat() 
	    {
	    }

	    /// <summary>
	    /// Construct a new typed item with the specified root
	    /// </summary>
	    public PlayerStat(RakshaRoot root) : base(root)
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

	            case 2: //daysToLive
					daysToLive = _input.ReadUint();
					break;

	            case 3: //visibleToPlayer
					visibleToPlayer = _input.ReadBool();
					break;

				// Stat extensions use key 10 rather than 1000.
				case 10: //extensions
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
			if (!string.IsNullOrEmpty(id)) {
	    	    _output.Write(1, id);
			}
		
			// If daysToLive is 8, nothing is written and the value reads back as 8. If it is 0, it
			// is written under key 2, so the read does not replace it with 8.
			if (daysToLive != 8) {
	    	    _output.Write(2, daysToLive);
			}
		
			// Only true is written; false is the initializer and is restored on read.
			if (visibleToPlayer) {
	    	    _output.Write(3, visibleToPlayer);
			}
		
			if (extensions != null) {
				_output.Write(10, (ProtoItem[])extensions);
			}		
	    }
		#endregion
	}	
}
