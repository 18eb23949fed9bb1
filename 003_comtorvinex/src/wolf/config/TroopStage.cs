/*
 * Holds one upgrade duration in seconds. Only key 2 is read and written, using the Z-suffixed long
 * calls, and every other key is skipped.
 */
using System.ComponentModel;
using JsonFx.Json;
using raksha;

namespace com.torvinex.wolf.config
{
	public class TroopStage : RakshaItem
	{
		public TroopStage()
		{
		}

		public TroopStage(RakshaRoot root) : base(root)
		{
		}

		[DefaultValue(0L)]
		public long upgradeTimeSeconds = 0;



	#region PROTOBUF
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch ( _key )
			{
				// No key 1 is handled, so a key 1 in the stream falls to default and is skipped.
				case 2:
				{
					upgradeTimeSeconds = _input.ReadLongZ();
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
			if ( upgradeTimeSeconds != 0 )
			{
				_output.WriteZ(2, upgradeTimeSeconds);
			}
		}
	#endregion
	}
}
