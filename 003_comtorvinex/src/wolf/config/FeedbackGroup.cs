using System.ComponentModel;
using raksha;

namespace com.torvinex.wolf.config
{
	/// <summary>
	/// A feedback group, looked up by id, with its feedbacks. Fields at their defaults are left out.
	/// </summary>
	public class FeedbackGroup : RakshaItem
	{
		[DefaultValue("")]
		public string id = string.Empty;

		public FeedbackItem[] feedbacks = new FeedbackItem[0];

		public FeedbackGroup()
		{
		}

		public FeedbackGroup(RakshaRoot root) : base(root)
		{
		}

		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
					id = _input.ReadString();
					break;
				case 2:
					feedbacks = (FeedbackItem[])_input.ReadObjects(typeof(FeedbackItem));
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
			if (feedbacks != null)
			{
				_output.Write(2, (ProtoItem[])feedbacks);
			}
		}
	}
}
