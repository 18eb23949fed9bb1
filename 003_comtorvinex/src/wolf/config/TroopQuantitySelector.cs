/*
 * Pairs an optional TroopSelector with a uint amount. Key 1 holds the nested selector object and
 * key 2 holds the amount.
 */
using System.ComponentModel;
using JsonFx.Json;
using raksha;

namespace com.torvinex.wolf.config
{
	public class TroopQuantitySelector : RakshaItem
	{
		public TroopQuantitySelector()
		{
		}

		public TroopQuantitySelector(RakshaRoot root) : base(root)
		{
		}

		[DefaultValue(null)]
		public TroopSelector troopSelector = null;
		[DefaultValue(0L)]
		public uint amount = 0;



	#region PROTOBUF
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch ( _key )
			{
				case 1:
				{
					troopSelector = _input.ReadObject(typeof(TroopSelector)) as TroopSelector;
					return;
				}
				case 2:
				{
					amount = _input.ReadUint();
					return;
				}
				default:
				{
					_input.Skip();
					return;
				}
			}
		}
		
		public override void Write(ProtoOutput _output)
		{
			// The selector is written only when set; a reader that gets no key 1 keeps null.
			if ( troopSelector != null )
			{
				_output.Write(1, troopSelector);
			}
			// An amount of 0 is left out, and a reader that gets no key 2 keeps 0.
			if ( amount != 0 )
			{
				_output.Write(2, amount);
			}
		}
	#endregion
	}
}
