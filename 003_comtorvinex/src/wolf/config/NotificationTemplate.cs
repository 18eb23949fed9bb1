/*
 * Defines a notification from several parts: group and preference enums, display strings, a list
 * of actions and an optional default action. It also holds a requirement referenced by id, two
 * scheduling values, per-environment images and extension pairs. ReadKey maps each numbered key to
 * a field and skips anything unknown. Write emits fields in key order, leaving out values equal to
 * their initializers. The requirement property turns requirement_id into a RequirementTemplate
 * from the GameConfig database and caches it. Key 11 is neither read nor written.
 */
using System.ComponentModel;
using raksha;
using JsonFx.Json;

namespace com.torvinex.wolf.config
{
	public partial class NotificationTemplate : RakshaItem 
	{
		#region Public fields

		[DefaultValue("")]
		public string id = string.Empty; 
		[DefaultValue(NotificationGroup.NotificationGroupUnknown)]
		public NotificationGroup type = NotificationGroup.NotificationGroupUnknown; 
		[DefaultValue("")]
		public string title = string.Empty; 
		[DefaultValue("")]
		public string subtitle = string.Empty; 
		[DefaultValue("")]
		public string tickerText = string.Empty; 
		[DefaultValue("")]
		public string imageDefunctFrampt = string.Empty; 
		[DefaultValue("")]
		public string bigImage = string.Empty; 
		[DefaultValue("")]
		public string bigTitle = string.Empty; 
		[DefaultValue("")]
		public string bigLargeIcon = string.Empty; 
		public NotificationAction[] actions = new NotificationAction[] {}; 
		[DefaultValue("")]
		public string requirement_id = string.Empty; 
		/// <summary>
		/// Both schedule fields start at zero and are written only when non-zero, so an absent key
		/// reads back as zero.
		/// </summary>
		[DefaultValue(0f)]
		public float scheduleMinutes = 0; 
		[DefaultValue(0L)]
		public long scheduleTime = 0; 
		[DefaultValue("")]
		public string iosText = string.Empty; 
		/// <summary>
		/// Unlike the arrays, defaultAction starts as null and is written only once it is set.
		/// </summary>
		[DefaultValue(null)]
		public NotificationAction defaultAction = null; 
		[DefaultValue(NotificationPref.NotificationPrefUnknown)]
		public NotificationPref preference = NotificationPref.NotificationPrefUnknown; 
		/// <summary>
		/// This field holds an array of EnvironmentString items under key 18. It is separate from
		/// the plain string in imageDefunctFrampt under key 6.
		/// </summary>
		public EnvironmentString[] image = new EnvironmentString[] {}; 
		public raksha.StringKeyStringValuePair[] extensions = new raksha.StringKeyStringValuePair[] {}; 

		#endregion
		#region Construction and initialization

	    /// <summary>
	    /// Empty constructor
	    /// </summary>
	    public NotificationTemplate() 
	    {
	    }

	    /// <summary>
	    /// Construct a new typed item with the specified root
	    /// </summary>
	    public NotificationTemplate(RakshaRoot root) : base(root)
	    {
	    }

	    #endregion
		#region Property accessors

	    [JsonIgnore]
	    public RequirementTemplate requirement {
	        get {
				// RequirementTemplate is fetched from GameConfig only when _IsPropertyDirty
				// reports that _requirement and requirement_id disagree. Otherwise the cached
				// value is returned.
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
	        // Keys without a case, including 11, go to Skip so reading can continue with the next
	        // key.
	        switch (_key) {
	            case 1: //id
					id = _input.ReadString();
					break;

	            case 2: //type
					type = (NotificationGroup)_input.ReadUint();
					break;

	            case 3: //title
					title = _input.ReadString();
					break;

	            case 4: //subtitle
					subtitle = _input.ReadString();
					break;

	            case 5: //tickerText
					tickerText = _input.ReadString();
					break;

	            case 6: //imageDefunctFrampt
					imageDefunctFrampt = _input.ReadString();
					break;

	            case 7: //bigImage
					bigImage = _input.ReadString();
					break;

	            case 8: //bigTitle
					bigTitle = _input.ReadString();
					break;

	            case 9: //bigLargeIcon
					bigLargeIcon = _input.ReadString();
					break;

				case 10: //actions
					// Key 10 is a repeated nested message; every element is read as a
					// NotificationAction.
					actions = (NotificationAction[])_input.ReadObjects(typeof(NotificationAction));
					break;

	            case 12: //requirement_id
					requirement_id = _input.ReadString();
					break;

	            case 13: //float
					scheduleMinutes = _input.ReadFloat();
					break;

	            case 14: //long
					// scheduleTime is read with ReadLongZ and written with WriteZ. The two calls
					// must stay paired so the value decodes as it was written.
					scheduleTime = _input.ReadLongZ();
					break;

	            case 15: //iosText
					iosText = _input.ReadString();
					break;

				case 16: //defaultAction
					// Key 16 is a single nested NotificationAction, unlike key 10, which holds an
					// array of them.
					defaultAction = (NotificationAction)_input.ReadObject(typeof(NotificationAction));
					break;

	            case 17: //preference
					preference = (NotificationPref)_input.ReadUint();
					break;

				case 18: //EnvironmentString
					image = (EnvironmentString[])_input.ReadObjects(typeof(EnvironmentString));
					break;

				// Extensions here use key 99, not the 1000 used by several other config items.
				case 99: //extensions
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
		
			if (type != NotificationGroup.NotificationGroupUnknown) {
	    	    _output.Write(2, (uint)type);
			}
		
			// title, subtitle, tickerText, bigTitle and iosText are compared with string.Empty
			// rather than tested with IsNullOrEmpty. For these fields only the exact empty string
			// is skipped.
			if (title != string.Empty) {
	    	    _output.Write(3, title);
			}
		
			if (subtitle != string.Empty) {
	    	    _output.Write(4, subtitle);
			}
		
			if (tickerText != string.Empty) {
	    	    _output.Write(5, tickerText);
			}
		
			if (!string.IsNullOrEmpty(imageDefunctFrampt)) {
	    	    _output.Write(6, imageDefunctFrampt);
			}
		
			if (!string.IsNullOrEmpty(bigImage)) {
	    	    _output.Write(7, bigImage);
			}
		
			if (bigTitle != string.Empty) {
	    	    _output.Write(8, bigTitle);
			}
		
			if (!string.IsNullOrEmpty(bigLargeIcon)) {
	    	    _output.Write(9, bigLargeIcon);
			}
		
			// Arrays are written whenever they are non-null, including when empty.
			if (actions != null) {
				_output.Write(10, (ProtoItem[])actions);
			}		
			if (!string.IsNullOrEmpty(requirement_id)) {
	    	    _output.Write(12, requirement_id);
			}
		
			if (scheduleMinutes != 0) {
	    	    _output.Write(13, scheduleMinutes);
			}
		
			// A scheduleTime of 0 is omitted and reads back as 0 from the initializer.
			if (scheduleTime != 0) {
	    	    _output.WriteZ(14, scheduleTime);
			}
		
			if (iosText != string.Empty) {
	    	    _output.Write(15, iosText);
			}
		
			if (defaultAction != null) {
	    	    _output.Write(16, defaultAction);
			}
		
			// NotificationPrefUnknown matches the initializer and is left out. Any other
			// preference is written as an unsigned integer.
			if (preference != NotificationPref.NotificationPrefUnknown) {
	    	    _output.Write(17, (uint)preference);
			}
		
			if (image != null) {
				_output.Write(18, (ProtoItem[])image);
			}		
			if (extensions != null) {
				_output.Write(99, (ProtoItem[])extensions);
			}		
	    }
		#endregion
	}	
}
