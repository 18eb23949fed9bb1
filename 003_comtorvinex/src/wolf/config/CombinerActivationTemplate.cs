/*
 * Holds the activation cost list as nested Resource items under key 1.
 */
using System.ComponentModel;
using raksha;

namespace com.torvinex.wolf.config
{
	/// <summary>
	/// What activating a combiner costs.
	/// </summary>
	public class CombinerActivationTemplate : RakshaItem
	{
		public Resource[] costs = new Resource[0];

		public CombinerActivationTemplate()
		{
		}

		public CombinerActivationTemplate(RakshaRoot root) : base(root)
		{
		}

		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
					// ReadObjects replaces the whole array rather than appending to it, and Write
					// sends the array whenever it is not null, even when it is empty.
					costs = (Resource[])_input.ReadObjects(typeof(Resource));
					break;
				default:
					_input.Skip();
					break;
			}
		}

		public override void Write(ProtoOutput _output)
		{
			if (costs != null)
			{
				_output.Write(1, (ProtoItem[])costs);
			}
		}
	}
}
