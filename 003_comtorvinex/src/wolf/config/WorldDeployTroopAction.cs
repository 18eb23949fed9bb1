/*
 * Deploys a troop template, looked up by id from GameConfig, at x, y after a delay, with an
 * attacking flag. The fields go as keys 1 to 5 of a nested object under key 56 after the
 * BaseAction fields.
 */
using raksha;
using System.ComponentModel;
using JsonFx.Json;

namespace com.torvinex.wolf.config
{
	public class WorldDeployTroopAction : BaseAction
	{

		public WorldDeployTroopAction()
		{
		}

		public WorldDeployTroopAction(RakshaRoot root): base(root)
		{
		}

		[DefaultValue("")]
		public string troop_id = string.Empty;

		private TroopTemplate _troop;
		[JsonIgnore]
		public TroopTemplate troop
		{
			get
			{
				// GetTroopById runs only when _IsPropertyDirty reports the cached troop out of
				// step with troop_id.
				if(_IsPropertyDirty(_troop, troop_id)) {
					_troop = GetDb<GameConfig>().GetTroopById(troop_id);
				}

				return _troop;
			}
		}

		[DefaultValue(false)]
		public bool attacking;

		[DefaultValue(0f)]
		public float x;

		[DefaultValue(0f)]
		public float y;

		[DefaultValue(0f)]
		public float delay;
		private bool _rwself; // == false

		protected override void ReadKey(int _key, ProtoInput _input)
		{
			if (_rwself) {
				switch (_key)
				{
					case 1:
						attacking = _input.ReadBool();
						break;
					case 2:
						x = _input.ReadFloat();
						break;
					case 3:
						y = _input.ReadFloat();
						break;
					case 4:
						delay = _input.ReadFloat();
						break;
					// troop_id takes key 5 although it is declared first. Reading and writing
					// follow these key numbers, not the order of the fields.
					case 5:
						troop_id = _input.ReadString();
						break;
					default:
						_input.Skip();
						break;
				}
			} else if (_key == 56) {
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
				_output.Write(56, this);
				_rwself = false;
				return;
			}
			if (attacking) {
				_output.Write(1, attacking);
			}
			if (x != 0f) {
				_output.Write(2, x);
			}
			if (y != 0f) {
				_output.Write(3, y);
			}
			// Zero floats are left out, so a missing key leaves that float at 0.
			if (delay != 0f) {
				_output.Write(4, delay);
			}
			if (!string.IsNullOrEmpty(troop_id)) {
				_output.Write(5, troop_id);
			}
		}
	}

}
