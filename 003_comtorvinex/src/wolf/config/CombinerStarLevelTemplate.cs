using System.ComponentModel;
using raksha;

namespace com.torvinex.wolf.config
{
	/// <summary>
	/// One star level of a combiner (held in its CombinerIdentity): the stars, and how long ranking
	/// up to it takes. Fields at their defaults are left out.
	/// </summary>
	public class CombinerStarLevelTemplate : RakshaItem
	{
		public Resource[] costs = new Resource[0];

		[DefaultValue(0)]
		public int stars;

		[DefaultValue(0)]
		public int rankUpTimeInSeconds;

		public CombinerStarLevelTemplate()
		{
		}

		public CombinerStarLevelTemplate(RakshaRoot root) : base(root)
		{
		}

		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
					stars = _input.ReadInt();
					break;
				case 2:
					rankUpTimeInSeconds = _input.ReadInt();
					break;
				case 3:
					costs = (Resource[])_input.ReadObjects(typeof(Resource));
					break;
				default:
					_input.Skip();
					break;
			}
		}

		public override void Write(ProtoOutput _output)
		{
			if (stars != 0)
			{
				_output.Write(1, stars);
			}
			if (rankUpTimeInSeconds != 0)
			{
				_output.Write(2, rankUpTimeInSeconds);
			}
			if (costs != null)
			{
				_output.Write(3, (ProtoItem[])costs);
			}
		}
	}
}
