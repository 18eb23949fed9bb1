/*
 * Maps the combiner unlock request to and from protobuf wire data: ReadKey fills one field for
 * each of keys 1 to 3 and skips any other key, and Write emits those same keys.
 */
namespace com.torvinex.wolf.commands
{
	using System.ComponentModel;
	using raksha;

	/// <summary>
	/// Starts unlocking a combiner: when it started, which combiner and what it costs. Fields at
	/// their defaults are left out.
	/// </summary>
	public class ReqUnlockCombiner : ProtoItem
	{
		[DefaultValue(0L)]
		public long startTime;

		[DefaultValue("")]
		public string combinerId = string.Empty;

		public com.torvinex.wolf.config.Resource[] costs = new com.torvinex.wolf.config.Resource[0];

		public ReqUnlockCombiner() : base()
		{
		}

		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
					startTime = _input.ReadLong();
					break;
				case 2:
					combinerId = _input.ReadString();
					break;
				case 3:
					// Keys 1 to 3 are read as one length-delimited block of nested Resource
					// records, which replaces the initial empty array.
					costs = (com.torvinex.wolf.config.Resource[]) _input.ReadObjects(typeof(com.torvinex.wolf.config.Resource));
					break;
				default:
					_input.Skip();
					break;
			}
		}

		public override void Write(ProtoOutput _output)
		{
			if (startTime != 0)
			{
				_output.Write(1, startTime);
			}
			if (!string.IsNullOrEmpty(combinerId))
			{
				_output.Write(2, combinerId);
			}
			// An empty costs array is still written, as key 3 with length 0; only a null array is
			// left out.
			if (costs != null)
			{
				_output.Write(3, costs);
			}
		}
	}
}
