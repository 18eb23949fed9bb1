using System.ComponentModel;
using raksha;
using JsonFx.Json;

namespace com.torvinex.wolf.config
{
	public partial class Position : RakshaItem 
	{
		#region Public fields

		/// <summary>
		/// Coordinates may be negative. The zigzag encoding keeps small negatives short.
		/// </summary>
		[DefaultValue(0)]
		public int x = 0; 
		[DefaultValue(0)]
		public int y = 0; 

		#endregion
		#region Construction and initialization

	    /// <summary>
	    /// Empty constructor
	    /// </summary>
	    public Position() 
	    {
	    }

	    /// <summary>
	    /// Construct a new typed item with the specified root
	    /// </summary>
	    public Position(RakshaRoot root) : base(root)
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
	            case 1: //int
					x = _input.ReadIntZ();
					break;

	            case 2: //int
					y = _input.ReadIntZ();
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
			// The origin (0,0) writes no keys at all.
			if (x != 0) {
	    	    _output.WriteZ(1, x);
			}
		
			if (y != 0) {
	    	    _output.WriteZ(2, y);
			}
		
	    }
		#endregion
	}	
}
