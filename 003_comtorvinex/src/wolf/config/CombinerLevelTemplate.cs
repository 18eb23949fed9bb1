/*
 * Converts one combiner level to and from the raksha key stream, with ReadKey and Write using the
 * same keys 1 to 5. Fields at their defaults are not written, so a missing key leaves the
 * initializer's value, and combiner is looked up from combiner_id on access.
 */
using System.ComponentModel;
using JsonFx.Json;
using raksha;

namespace com.torvinex.wolf.config
{
	/// <summary>
	/// A combiner level, looked up by id: the combiner it belongs to, its stars and level, and how
	/// long levelling up to it takes. Fields at their defaults are left out.
	/// </summary>
	public class CombinerLevelTemplate : RakshaItem
	{
		[DefaultValue("")]
		public string id = string.Empty;

		[DefaultValue("")]
		public string combiner_id = string.Empty;

		[DefaultValue(0)]
		public int stars;

		[DefaultValue(0)]
		public int level;

		[DefaultValue(0)]
		public int levelUpTimeInSeconds;

		public CombinerLevelTemplate()
		{
		}

		public CombinerLevelTemplate(RakshaRoot root) : base(root)
		{
		}


		[JsonIgnore]
		public CombinerIdentity combiner
		{
			get
			{
				// The lookup runs again only when _IsPropertyDirty returns true for the cache and
				// combiner_id; otherwise the cached identity is returned.
				if (_IsPropertyDirty(_combiner, combiner_id))
				{
					_combiner = GetDb<GameConfig>().GetCombinerIdentityById(combiner_id);
				}
				return _combiner;
			}
		}
		private CombinerIdentity _combiner = null;

		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
					id = _input.ReadString();
					break;
				case 2:
					combiner_id = _input.ReadString();
					break;
				case 3:
					// Read with ReadInt, not ReadIntZ, to match Write's plain Write calls; the two
					// sides must change together.
					stars = _input.ReadInt();
					break;
				case 4:
					level = _input.ReadInt();
					break;
				case 5:
					levelUpTimeInSeconds = _input.ReadInt();
					break;
				default:
					_input.Skip();
					break;
			}
		}

		public override void Write(ProtoOutput _output)
		{
			if (!string.IsNullOrEmpty(id))
			{
				_output.Write(1, id);
			}
			if (!string.IsNullOrEmpty(combiner_id))
			{
				_output.Write(2, combiner_id);
			}
			if (stars != 0)
			{
				_output.Write(3, stars);
			}
			if (level != 0)
			{
				_output.Write(4, level);
			}
			if (levelUpTimeInSeconds != 0)
			{
				_output.Write(5, levelUpTimeInSeconds);
			}
		}
	}
}
