using System.ComponentModel;
using raksha;
using JsonFx.Json;

namespace com.torvinex.wolf.config
{
	public partial class NotificationParameter : RakshaItem 
	{
		#region Public fields

		/// <summary>
		/// Keys start at 2, matching NotificationAction's numbering. Key 1 is unused here.
		/// </summary>
		[DefaultValue("")]
		public string name = string.Empty; 
		[DefaultValue("")]
		public string value = string.Empty; 

		#endregion
		#region Construction and initialization

	    /// <summary>
	    /// Empty constructor
	    /// </summary>
	    public NotificationParameter() 
	    {
	    }

	    /// <summary>
	    /// Construct a new typed item with the specified root
	    /// </summary>
	    public NotificationParameter(RakshaRoot root) : base(root)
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
	            case 2: //name
					name = _input.ReadString();
					break;

	            case 3: //value
					value = _input.ReadString();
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
			// A null or empty name or value is omitted. Both read back as string.Empty.
			if (!string.IsNullOrEmpty(name)) {
	    	    _output.Write(2, name);
			}
		
			if (!string.IsNullOrEmpty(value)) {
	    	    _output.Write(3, value);
			}
		
	    }
		#endregion
	}	
}
