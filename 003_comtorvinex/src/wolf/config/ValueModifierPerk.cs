/*
 * A perk that applies a numeric value of a given modifier type. Its data is the base PerkTemplate
 * fields plus a nested message under key 3 holding perkType and value. The _rwself flag tells
 * ReadKey and Write whether they are handling the outer message or that nested one.
 */
using System.ComponentModel;
using raksha;
using JsonFx.Json;

namespace com.torvinex.wolf.config
{
	public partial class ValueModifierPerk : PerkTemplate 
	{
		#region Public fields

		[DefaultValue(PerkModifierType.Unassigned)]
		public PerkModifierType perkType = PerkModifierType.Unassigned; 
		[DefaultValue(0f)]
		public float value = 0; 

		#endregion
		#region Construction and initialization

	    /// <summary>
	    /// Empty constructor
	    /// </summary>
	    public ValueModifierPerk() 
	    {
	    }

	    /// <summary>
	    /// Construct a new typed item with the specified root
	    /// </summary>
	    public ValueModifierPerk(RakshaRoot root) : base(root)
	    {
	    }

	    #endregion
		#region Internal Read/Write

	    /// <summary>
	    /// Read a key
	    /// </summary>
	    protected override void ReadKey(int _key, ProtoInput _input) 
	    {
			// While the flag is set, keys belong to the nested message: 1 is perkType and 2 is
			// value.
			if (_rwself) {
				switch (_key) {
					case 1: //PerkModifierType
						perkType = (PerkModifierType)_input.ReadUint();
						break;
	
					case 2: //float
						value = _input.ReadFloat();
						break;

		            default:
		                _input.Skip();
		                break;
		        }
	        } else {
				switch (_key) {
					case 3:
						// Setting the flag before ReadObject(this) sends the nested keys to the
						// branch above. Clearing it afterwards lets later outer keys reach the
						// base class again.
						_rwself = true;
						_input.ReadObject(this);
						_rwself = false;
						break;

		            default:
		                base.ReadKey(_key, _input);
		                break;
				}
	        }
	    }
	    /// <summary>
	    /// True only while this instance is reading or writing its own key 3 payload.
	    /// </summary>
	    private bool _rwself = false;


	    /// <summary>
	    /// Writes non-default properties
	    /// </summary>
	    public override void Write(ProtoOutput _output) 
	    {
			// The outer pass writes the base fields first, then key 3 with the flag set. Any call
			// back into Write during that step emits only a non-default perkType and value.
			if (!_rwself) {
				base.Write(_output);

				_rwself = true;
	    	    _output.Write(3, this);
				_rwself = false;
	    	} else {
			
				if (perkType != PerkModifierType.Unassigned) {
		    	    _output.Write(1, (uint)perkType);
				}
			
				if (value != 0) {
		    	    _output.Write(2, value);
				}
			
		    }
	    }
		#endregion
	}	
}
