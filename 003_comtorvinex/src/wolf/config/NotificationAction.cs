/*
 * Holds a notification action's text, image and a list of name/value NotificationParameter items,
 * serialized through keyed ReadKey and Write. Keys start at 2. Empty strings are not written, so
 * they come back as the empty-string initializers on read.
 */
using System.ComponentModel;
using raksha;
using JsonFx.Json;

namespace com.torvinex.wolf.config
{
	public partial class NotificationAction : RakshaItem 
	{
		#region Public fields

		[DefaultValue("")]
		public string text = string.Empty; 
		[DefaultValue("")]
		public string image = string.Empty; 
		public NotificationParameter[] parameters = new NotificationParameter[] {}; 

		#endregion
		#region Construction and initialization

	    /// <summary>
	    /// Empty constructor
	    /// </summary>
	    public NotificationAction() 
	    {
	    }

	    /// <summary>
	    /// Construct a new typed item with the specified root
	    /// </summary>
	    public NotificationAction(RakshaRoot root) : base(root)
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
	            case 2: //text
					text = _input.ReadString();
					break;

	            case 3: //image
					image = _input.ReadString();
					break;

				// Key 4 is a repeated nested message, and each element is built and read as a
				// NotificationParameter.
				case 4: //parameters
					parameters = (NotificationParameter[])_input.ReadObjects(typeof(NotificationParameter));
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
			// An empty or null text or image is left out of the output.
			if (!string.IsNullOrEmpty(text)) {
	    	    _output.Write(2, text);
			}
		
			if (!string.IsNullOrEmpty(image)) {
	    	    _output.Write(3, image);
			}
		
			// Only null is skipped, so an empty parameters array from the initializer is still
			// passed to the output.
			if (parameters != null) {
				_output.Write(4, (ProtoItem[])parameters);
			}		
	    }
		#endregion
	}	
}
