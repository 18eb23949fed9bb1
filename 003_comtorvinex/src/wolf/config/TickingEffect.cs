/*
 * Holds a list of ability ids under key 1 and resolves them to AbilityTemplate objects through the
 * GameConfig each time abilities is read, without caching.
 */
using System.ComponentModel;
using JsonFx.Json;
using raksha;

namespace com.torvinex.wolf.config
{
	/// <summary>
	/// Casts its abilities on every tick.
	/// </summary>
	public class TickingEffect : RakshaItem
	{
		public string[] abilities_id = new string[0];

		[JsonIgnore]
		public AbilityTemplate[] abilities
		{
			get { return GetDb<GameConfig>().GetAbilitiesList(abilities_id); }
		}

		public TickingEffect()
		{
		}

		public TickingEffect(RakshaRoot root) : base(root)
		{
		}

		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
					abilities_id = _input.ReadStrings();
					break;
				default:
					_input.Skip();
					break;
			}
		}

		public override void Write(ProtoOutput _output)
		{
			// Only null is left out; an empty list is still written.
			if (abilities_id != null)
			{
				_output.Write(1, abilities_id);
			}
		}
	}
}
