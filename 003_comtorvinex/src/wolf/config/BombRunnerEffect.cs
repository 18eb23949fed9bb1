/*
 * Stores a list of effect ids under key 1 and resolves them to effect templates through
 * GameConfig.
 */
using System.ComponentModel;
using JsonFx.Json;
using raksha;

namespace com.torvinex.wolf.config
{
	/// <summary>
	/// Runs at a target and blows up; the effects active meanwhile.
	/// </summary>
	public class BombRunnerEffect : RakshaItem
	{
		public string[] activeEffects_id = new string[0];

		[JsonIgnore]
		public EffectTemplate[] activeEffects
		{
			// This list is resolved on every access with no cache, so each read is a new lookup.
			get { return GetDb<GameConfig>().GetEffectsList(activeEffects_id); }
		}

		public BombRunnerEffect()
		{
		}

		public BombRunnerEffect(RakshaRoot root) : base(root)
		{
		}

		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
					activeEffects_id = _input.ReadStrings();
					break;
				default:
					_input.Skip();
					break;
			}
		}

		public override void Write(ProtoOutput _output)
		{
			if (activeEffects_id != null)
			{
				_output.Write(1, activeEffects_id);
			}
		}
	}
}
