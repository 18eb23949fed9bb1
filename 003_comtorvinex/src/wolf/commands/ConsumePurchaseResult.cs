namespace com.torvinex.wolf.commands
{
	using System.ComponentModel;
	using serverutils;
	using raksha;

	public class ConsumePurchaseResult : ProtoItem 
	{
		/// <summary>
		/// An enum sent as an unsigned int: Write casts it to uint, and ReadKey casts the ReadUint
		/// value back to PurchaseResult.
		/// </summary>
		public PurchaseResult result;

		public bool retry;

		public bool bug;

		[DefaultValue("")]
		public string bundleId = string.Empty;

		[DefaultValue("")]
		public string transactionId = string.Empty;

		[DefaultValue("")]
		public string sku = string.Empty;

		[DefaultValue("")]
		public string timeLimitedBundleId = string.Empty;

		public ConsumePurchaseResult() : base()
		{
		}

		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
				{
					result = (PurchaseResult) _input.ReadUint();
					break;
				}
				case 2:
				{
					retry = _input.ReadBool();
					break;
				}
				case 3:
				{
					bug = _input.ReadBool();
					break;
				}
				case 4:
				{
					bundleId = _input.ReadString();
					break;
				}
				case 5:
				{
					transactionId = _input.ReadString();
					break;
				}
				case 6:
				{
					sku = _input.ReadString();
					break;
				}
				case 7:
				{
					timeLimitedBundleId = _input.ReadString();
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
			_output.Write(1, (uint) result);
			// Both flags are written even when false, unlike the optional bool in BatchReq, so a
			// reader always receives keys 2 and 3.
			_output.Write(2, retry);
			_output.Write(3, bug);
			if (!string.IsNullOrEmpty(bundleId))
			{
				_output.Write(4, bundleId);
			}
			if (!string.IsNullOrEmpty(transactionId))
			{
				_output.Write(5, transactionId);
			}
			if (!string.IsNullOrEmpty(sku))
			{
				_output.Write(6, sku);
			}
			if (!string.IsNullOrEmpty(timeLimitedBundleId))
			{
				_output.Write(7, timeLimitedBundleId);
			}
		}
	}
}
