/*
 * Pairs a transformed form with a troop model type, read from and written to the keyed proto
 * stream through ReadKey and Write. Write leaves out any value equal to its field initializer. A
 * reader that finds no key for a field therefore keeps the initializer, which matches the written
 * default.
 */
using System.ComponentModel;
using raksha;
using JsonFx.Json;

namespace com.torvinex.wolf.config
{
	public partial class ModelTypeForTransformTypeTemplate : RakshaItem 
	{
		#region Public fields

		[DefaultValue(TransformedFormType.Main)]
		public TransformedFormType form = TransformedFormType.Main; 
		[DefaultValue(TroopModelType.Unknown)]
		public TroopModelType modelType = TroopModelType.Unknown; 

		#endregion
		#region Construction and initialization

	    /// <summary>
	    /// Empty constructor
	    /// </summary>
	    public ModelTypeForTransformTypeTemplate() 
	    {
	    }

	    /// <summary>
	    /// Construct a new typed item with the specified root
	    /// </summary>
	    public ModelTypeForTransformTypeTemplate(RakshaRoot root) : base(root)
	    {
	    }

	    #endregion
		#region Internal Read/Write

	    /// <summary>
	    /// Read a key
	    /// </summary>
	    protected override void ReadKey(int _key, ProtoInput _input) 
	    {
	        // Keys 2 and 3 carry both enums as unsigned integers, which are cast back to the enum
	        // types; any other key is passed to Skip.
	        switch (_key) {
	            case 2: //TransformedFormType
					form = (TransformedFormType)_input.ReadUint();
					break;

	            case 3: //TroopModelType
					modelType = (TroopModelType)_input.ReadUint();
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
			// Main is not written because a fresh instance already starts at Main, so reading
			// gives the same value back.
			if (form != TransformedFormType.Main) {
	    	    _output.Write(2, (uint)form);
			}
		
			if (modelType != TroopModelType.Unknown) {
	    	    _output.Write(3, (uint)modelType);
			}
		
	    }
		#endregion
	}	
}
