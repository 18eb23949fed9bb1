namespace com.torvinex.wolf.commands
{
	using System.ComponentModel;
	using serverutils;
	using raksha;

	public class EliteChangeTO : ProtoItem 
	{
		[DefaultValue("")]
		public string eliteTokenId = string.Empty;

		[DefaultValue(0L)]
		public long eliteExpiryDate;

		public EliteChangeTO() : base()
		{
		}

		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
				{
					eliteTokenId = _input.ReadString();
					break;
				}
				case 2:
				{
					eliteExpiryDate = _input.ReadLong();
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
			if (!string.IsNullOrEmpty(eliteTokenId))
			{
				_output.Write(1, eliteTokenId);
			}
			// An expiry of 0 is left out, so a reader cannot tell 0 apart from no expiry being
			// sent; an empty token id is left out in the same way.
			if (eliteExpiryDate != 0L)
			{
				_output.Write(2, eliteExpiryDate);
			}
		}
	}
}
