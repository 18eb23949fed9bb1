/*
 * Describes one player level: its id, level number, experience required, the rewards granted on
 * reaching it, and extension pairs. ReadKey decodes keys 1 to 4 and 1000. Write emits them back
 * while omitting an empty id and zero numbers.
 */
using System.ComponentModel;
using raksha;
using JsonFx.Json;

namespace com.torvinex.wolf.config
{
	public partial class PlayerLevel : RakshaItem 
	{
		#region Public fields

		[DefaultValue("")]
		public string id = string.Empty; 
		[DefaultValue(0)]
		public int level = 0; 
		[DefaultValue(0)]
		public int xpRequired = 0; 
		public BaseReward[] levelupRewards = new BaseReward[] {}; 
		public raksha.StringKeyStringValuePair[] extensions = new raksha.StringKeyStringValuePair[] {}; 

		#endregion
		#region Construction and initialization

	    /// <summary>
	    /// Empty constructor
	    /// </summary>
	    public PlayerLevel() 
	    {
	    }

	    /// <summary>
	    /// Construct a new typed item with the specified root
	    /// </summary>
	    public PlayerLevel(RakshaRoot root) : base(root)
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

	            // level and xpRequired are read with ReadIntZ and written with WriteZ, a matched
	            // pair that must stay in step.
	            case 2: //int
					level = _input.ReadIntZ();
					break;

	            case 3: //int
					xpRequired = _input.ReadIntZ();
					break;

				// The element factory is BaseReward.ReadAndCreate, so the reward array is not
				// filled by constructing plain BaseReward instances from the type alone.
				case 4: //levelupRewards
					levelupRewards = (BaseReward[])_input.ReadObjects(typeof(BaseReward), BaseReward.ReadAndCreate);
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
			if (!string.IsNullOrEmpty(id)) {
	    	    _output.Write(1, id);
			}
		
			// A level or xpRequired of 0 is omitted and comes back as 0 from the initializer.
			if (level != 0) {
	    	    _output.WriteZ(2, level);
			}
		
			if (xpRequired != 0) {
	    	    _output.WriteZ(3, xpRequired);
			}
		
			// Both arrays are written whenever they are non-null, so empty arrays are still passed
			// to the output.
			if (levelupRewards != null) {
				_output.Write(4, (ProtoItem[])levelupRewards);
			}		
			if (extensions != null) {
				_output.Write(1000, (ProtoItem[])extensions);
			}		
	    }
		#endregion
	}	
}
