namespace com.torvinex.wolf.commands
{
	using System.ComponentModel;
	using serverutils;
	using raksha;

	public class InventoryChangeTO : ProtoItem 
	{
		[DefaultValue(null)]
		public com.torvinex.wolf.model.InventoryCollectionTO inventory;

		public InventoryChangeTO() : base()
		{
		}

		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
				{
					inventory = (com.torvinex.wolf.model.InventoryCollectionTO) _input.ReadObject(typeof(com.torvinex.wolf.model.InventoryCollectionTO));
					break;
				}
				default:
				{
					_input.Skip();
					break;
				}
			}
		}

		public override void Write(ProtoOutput _output)
		{
			// A null inventory writes no key at all, and a reader that sees no key 1 keeps
			// inventory null, so null round-trips as absent.
			if (inventory != null)
			{
				_output.Write(1, inventory);
			}
		}
	}
}
