using raksha;
using JsonFx.Json;

namespace com.torvinex.wolf.config
{
	public partial class ModifyTagEffect : RakshaItem 
	{
		#region Public fields

		/// <summary>
		/// Arrays start empty rather than null, so callers can iterate them without a null check.
		/// </summary>
		public string[] addTags = new string[] {}; 
		public string[] removeTags = new string[] {}; 

		#endregion
		#region Construction and initialization

	    /// <summary>
	    /// Empty constructor
	    /// </summary>
	    public ModifyTagEffect() 
	    {
	    }

	    /// <summary>
	    /// Construct a new typed item with the specified root
	    /// </summary>
	    public ModifyTagEffect(RakshaRoot root) : base(root)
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
					addTags = _input.ReadStrings();
					break;

	            case 2: //string
					removeTags = _input.ReadStrings();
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
	    	// Both tag lists are written unconditionally, unlike scalar fields, so an empty list
	    	// still emits its key.
	    	_output.Write(1, addTags);
		
	    	_output.Write(2, removeTags);
		
	    }
		#endregion
	}	
}
