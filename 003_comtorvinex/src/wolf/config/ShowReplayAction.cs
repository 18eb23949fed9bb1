/*
 * Holds replay details: attacker and replay ids, battle type, opponent name, outcome, a war node
 * number and two flags. They are serialized as keys 1 to 8 of a nested object under key 52 after
 * the BaseAction fields. The _rwself flag switches ReadKey and Write between the outer and inner
 * pass.
 */
using raksha;
using System.ComponentModel;

namespace com.torvinex.wolf.config
{
	public class ShowReplayAction : BaseAction
	{

		public ShowReplayAction()
		{
		}

		public ShowReplayAction(RakshaRoot root): base(root)
		{
		}

		[DefaultValue("")]
		public string attackerClide = string.Empty;

		[DefaultValue("")]
		public string replayId = string.Empty;

		[DefaultValue(BattleType.BTUnknown)]
		public BattleType battleType = BattleType.BTUnknown;

		[DefaultValue("")]
		public string opponentName = string.Empty;

		[DefaultValue(false)]
		public bool attackerWon;

		[DefaultValue(0)]
		public int warNode;

		[DefaultValue(false)]
		public bool sharedByDefender;

		[DefaultValue(false)]
		public bool recordScreen;
		private bool _rwself; // == false

		protected override void ReadKey(int _key, ProtoInput _input)
		{
			if (_rwself) {
				switch (_key)
				{
					case 1:
						attackerClide = _input.ReadString();
						break;
					case 2:
						replayId = _input.ReadString();
						break;
					case 3:
						// Any uint is cast directly to BattleType. BTUnknown is the default and is
						// never written, so a missing key 3 leaves it in place.
						battleType = (BattleType)_input.ReadUint();
						break;
					case 4:
						opponentName = _input.ReadString();
						break;
					case 5:
						attackerWon = _input.ReadBool();
						break;
					case 6:
						// warNode is read with ReadIntZ here and written with WriteZ below. The
						// two must stay paired or the value decodes wrongly, and the int type
						// allows negative numbers.
						warNode = _input.ReadIntZ();
						break;
					case 7:
						sharedByDefender = _input.ReadBool();
						break;
					case 8:
						recordScreen = _input.ReadBool();
						break;
					default:
						_input.Skip();
						break;
				}
			} else if (_key == 52) {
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
				_output.Write(52, this);
				_rwself = false;
				return;
			}
			if (!string.IsNullOrEmpty(attackerClide)) {
				_output.Write(1, attackerClide);
			}
			if (!string.IsNullOrEmpty(replayId)) {
				_output.Write(2, replayId);
			}
			if (battleType != BattleType.BTUnknown) {
				_output.Write(3, (uint)battleType);
			}
			if (!string.IsNullOrEmpty(opponentName)) {
				_output.Write(4, opponentName);
			}
			if (attackerWon) {
				_output.Write(5, attackerWon);
			}
			// Zero is the default and is left out, so a missing key 6 leaves warNode at 0.
			if (warNode != 0) {
				_output.WriteZ(6, warNode);
			}
			if (sharedByDefender) {
				_output.Write(7, sharedByDefender);
			}
			if (recordScreen) {
				_output.Write(8, recordScreen);
			}
		}
	}
}
