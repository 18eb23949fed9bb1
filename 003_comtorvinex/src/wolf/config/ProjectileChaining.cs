using System.ComponentModel;
using raksha;
using JsonFx.Json;

namespace com.torvinex.wolf.config
{
	public partial class ProjectileChaining : RakshaItem 
	{
		#region Public fields

		/// <summary>
		/// The attribute's 0L and the uint field both mean zero, and projectileAmount is written
		/// only when nonzero.
		/// </summary>
		[DefaultValue(0L)]
		public uint projectileAmount = 0; 
		/// <summary>
		///         // how many targets can be chained
		/// </summary>
		[DefaultValue(null)]
		public IntRange branching = null; 
		/// <summary>
		///         // how far to chain
		/// </summary>
		[DefaultValue(null)]
		public FloatRange range = null; 
		/// <summary>
		///         // do i prefer to chain certain units (eg ground)
		/// </summary>
		public string[] preferences = new string[] {}; 
		/// <summary>
		///         // optional damage override
		/// </summary>
		[DefaultValue(1f)]
		public float damage = 1; 
		/// <summary>
		///         // optional damage multiplier
		/// </summary>
		[DefaultValue(1f)]
		public float damageModifier = 1; 

		#endregion
		#region Construction and initialization

	    /// <summary>
	    /// Empty constructor
	    /// </summary>
	    public ProjectileChaining() 
	    {
	    }

	    /// <summary>
	    /// Construct a new typed item with the specified root
	    /// </summary>
	    public ProjectileChaining(RakshaRoot root) : base(root)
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
	            case 1: //projectileAmount
					projectileAmount = _input.ReadUint();
					break;

	            case 2: //branching
					branching = (IntRange)_input.ReadObject(typeof(IntRange));
					break;

	            case 3: //range
					range = (FloatRange)_input.ReadObject(typeof(FloatRange));
					break;

	            case 4: //preferences
					preferences = _input.ReadStrings();
					break;

	            case 5: //damage
					damage = _input.ReadFloat();
					break;

	            case 6: //damageModifier
					damageModifier = _input.ReadFloat();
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
			if (projectileAmount != 0) {
	    	    _output.Write(1, projectileAmount);
			}
		
			// branching and range stay null when absent. Callers must handle null instead of an
			// empty range.
			if (branching != null) {
	    	    _output.Write(2, branching);
			}
		
			if (range != null) {
	    	    _output.Write(3, range);
			}
		
	    	// preferences is written unconditionally, unlike the other fields.
	    	_output.Write(4, preferences);
		
			// damage and damageModifier default to 1, and only values other than exactly 1 are
			// written. For example, damageModifier 1.5 is stored and 1 is not.
			if (damage != 1) {
	    	    _output.Write(5, damage);
			}
		
			if (damageModifier != 1) {
	    	    _output.Write(6, damageModifier);
			}
		
	    }
		#endregion
	}	
}
