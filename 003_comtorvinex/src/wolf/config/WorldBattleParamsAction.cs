/*
 * Sets three three-state battle options, each DontCare by default. They are serialized as keys 1
 * to 3 of a nested object under key 44 after the BaseAction fields.
 */
using raksha;
using System.ComponentModel;

namespace com.torvinex.wolf.config
{
	public class WorldBattleParamsAction : BaseAction
	{

		public WorldBattleParamsAction()
		{
		}

		public WorldBattleParamsAction(RakshaRoot root): base(root)
		{
		}

		[DefaultValue(BooleanOrDontCare.DontCare)]
		public BooleanOrDontCare loseIfNoTroopsLeft = BooleanOrDontCare.DontCare;

		[DefaultValue(BooleanOrDontCare.DontCare)]
		public BooleanOrDontCare showResultScreen = BooleanOrDontCare.DontCare;

		[DefaultValue(BooleanOrDontCare.DontCare)]
		public BooleanOrDontCare winFromCastleDestroy = BooleanOrDontCare.DontCare;
		private bool _rwself; // == false

		protected override void ReadKey(int _key, ProtoInput _input)
		{
			if (_rwself) {
				switch (_key)
				{
					case 1:
						// Each value is a uint cast directly to BooleanOrDontCare, so numbers
						// outside its named members are kept as they are.
						loseIfNoTroopsLeft = (BooleanOrDontCare)_input.ReadUint();
						break;
					case 2:
						showResultScreen = (BooleanOrDontCare)_input.ReadUint();
						break;
					case 3:
						winFromCastleDestroy = (BooleanOrDontCare)_input.ReadUint();
						break;
					default:
						_input.Skip();
						break;
				}
			} else if (_key == 44) {
				_rwself = true;
				_input.ReadObject(this);
				_rwself = false;
			} else {
 				base.ReadKey(_key, _input);
 			}	
		}

		public override void Write(ProtoOutput _output)
		{
			if (!_rwself) {
				base.Write(_output);
				_rwself = true;
				_output.Write(44, this);
				_rwself = false;
				return;
			}
			// DontCare values are left out, so an option left at DontCare writes nothing and reads
			// back as DontCare from the initializer.
			if (loseIfNoTroopsLeft != BooleanOrDontCare.DontCare) {
				_output.Write(1, (uint)loseIfNoTroopsLeft);
			}
			if (showResultScreen != BooleanOrDontCare.DontCare) {
				_output.Write(2, (uint)showResultScreen);
			}
			if (winFromCastleDestroy != BooleanOrDontCare.DontCare) {
				_output.Write(3, (uint)winFromCastleDestroy);
			}
		}
	}
}
