using raksha;
using JsonFx.Json;

namespace com.torvinex.wolf.config
{
	public partial class PreferenceEffect : RakshaItem 
	{
		#region Public fields

		/// <summary>
		/// This list is always written, even when empty.
		/// </summary>
		public string[] preferences = new string[] {}; 

		#endregion
		#region Construction and initialization

	    /// <summary>
	    /// Empty constructor
	    /// </summary>
	    public PreferenceEffect() 
	    {
	    }

	    /// <summary>
	    /// Construct a new typed item with the specified root
	    /// </summary>
	    public PreferenceEffect(RakshaRoot root) : base(root)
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
	            case 1: //string
					preferences = _input.ReadStrings();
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
	    	_output.Write(1, preferences);
		
	    }
		#endregion
	}	
}
