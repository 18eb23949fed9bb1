using System.ComponentModel;
using raksha;

namespace com.torvinex.wolf.liveconfig
{
	/// <summary>
	/// An image a live config record shows (a bundle's or chest's image), downloaded from its url.
	/// Other keys are skipped.
	/// </summary>
	public class LiveImage : RakshaItem
	{
		[DefaultValue("")]
		public string url = string.Empty;

		public LiveImage()
		{
		}

		public LiveImage(RakshaRoot root) : base(root)
		{
		}

		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
					url = _input.ReadString();
					break;
				default:
					_input.Skip();
					break;
			}
		}

		public override void Write(ProtoOutput _output)
		{
			if (!string.IsNullOrEmpty(url))
			{
				_output.Write(1, url);
			}
		}
	}
}
