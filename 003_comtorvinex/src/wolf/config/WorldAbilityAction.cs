/*
 * Places a list of abilities at x, y for a caster side, resolving the ability ids into
 * AbilityTemplate objects from GameConfig on first use. The fields go into a nested object under
 * key 17 after the BaseAction fields.
 */
using raksha;
using System.ComponentModel;
using JsonFx.Json;

namespace com.torvinex.wolf.config
{
	public class WorldAbilityAction : BaseAction
	{

		public WorldAbilityAction()
		{
		}

		public WorldAbilityAction(RakshaRoot root): base(root)
		{
		}

		[DefaultValue(AbilityTargets.Enemy)]
		public AbilityTargets caster = AbilityTargets.Enemy;

		[DefaultValue(0f)]
		public float x;

		[DefaultValue(0f)]
		public float y;

		public string[] abilities_id = new string[0];

		private AbilityTemplate[] _abilities;
		[JsonIgnore]
		public AbilityTemplate[] abilities
		{
			get
			{
				// Unlike the id-based properties, this cache is filled once while it is null.
				// Changing abilities_id after the first read therefore does not change the result.
				if (_abilities == null) {
					_abilities = GetDb<GameConfig>().GetAbilitiesList(abilities_id);
				}

				return _abilities;
			}
		}
		private bool _rwself; // == false

		protected override void ReadKey(int _key, ProtoInput _input)
		{
			if (_rwself) {
				switch (_key)
				{
					case 1:
						caster = (AbilityTargets)_input.ReadUint();
						break;
					case 2:
						x = _input.ReadFloat();
						break;
					case 3:
						y = _input.ReadFloat();
						break;
					case 5:
						abilities_id = _input.ReadStrings();
						break;
					default:
						_input.Skip();
						break;
				}
			} else if (_key == 17) {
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
				_output.Write(17, this);
				_rwself = false;
				return;
			}
			// Enemy is the default caster and is left out.
			if (caster != AbilityTargets.Enemy) {
				_output.Write(1, (uint)caster);
			}
			if (x != 0f) {
				_output.Write(2, x);
			}
			if (y != 0f) {
				_output.Write(3, y);
			}
			// abilities_id is written unconditionally, even when empty.
			_output.Write(5, abilities_id);
		}
	}
}
