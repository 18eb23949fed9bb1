/*
 * Holds one nested CastModifier, read from and written to key 1; a null modifier is not written,
 * reading such data leaves it null, and unknown keys are skipped.
 */
using System.ComponentModel;
using raksha;

namespace com.torvinex.wolf.config
{
	/// <summary>
	/// One level of a technique: how it changes the cast.
	/// </summary>
	public class TechniqueLevelTemplate : RakshaItem
	{
		[DefaultValue(null)]
		public CastModifier modifier;

		public TechniqueLevelTemplate()
		{
		}

		public TechniqueLevelTemplate(RakshaRoot root) : base(root)
		{
		}

		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
					modifier = (CastModifier)_input.ReadObject(typeof(CastModifier));
					break;
				default:
					_input.Skip();
					break;
			}
		}

		public override void Write(ProtoOutput _output)
		{
			if (modifier != null)
			{
				_output.Write(1, modifier);
			}
		}
	}
}
