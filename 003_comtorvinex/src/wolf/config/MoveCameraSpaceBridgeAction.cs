using System.ComponentModel;
using raksha;
using JsonFx.Json;

namespace com.torvinex.wolf.config
{
	public partial class MoveCameraSpaceBridgeAction : RakshaItem 
	{
		#region Public fields

		/// <summary>
		/// Zero is both the initializer and the omitted-on-write value, so a record with position 0
		/// carries no key 1.
		/// </summary>
		[DefaultValue(0f)]
		public float position = 0; 
		[DefaultValue(0f)]
		public float speed = 0; 

		#endregion
		#region Construction and initialization

	    /// <summary>
	    /// Empty constructor
	    /// </summary>
	    public MoveCameraSpaceBridgeAction() 
	    {
	    }

	    /// <summary>
	    /// Construct a new typed item with the specified root
	    /// </summary>
	    public MoveCameraSpaceBridgeAction(RakshaRoot root) : base(root)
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
	            case 1: //float
					position = _input.ReadFloat();
					break;

	            case 2: //float
					speed = _input.ReadFloat();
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
		
			// Exact float comparison to 0 is intended: only a value that is exactly 0 is treated
			// as the default and left out.
			if (position != 0) {
	    	    _output.Write(1, position);
			}
		
			if (speed != 0) {
	    	    _output.Write(2, speed);
			}
		
	    }
		#endregion
	}	
}
