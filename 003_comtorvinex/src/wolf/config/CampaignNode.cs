/*
 * Holds up to three nested dialog scripts under keys 1 to 3, each read with ReadObject and written
 * only when present.
 */
using System.ComponentModel;
using raksha;

namespace com.torvinex.wolf.config
{
	/// <summary>
	/// A node of the campaign map: the dialogs at its start and end.
	/// </summary>
	public class CampaignNode : RakshaItem
	{
		/// <summary>
		/// A dialog whose key is absent from the input stays null, so a null here means no dialog
		/// was read for that key.
		/// </summary>
		[DefaultValue(null)]
		public DialogScript startDialog;

		[DefaultValue(null)]
		public DialogScript endWinDialog;

		[DefaultValue(null)]
		public DialogScript endLoseDialog;

		public CampaignNode()
		{
		}

		public CampaignNode(RakshaRoot root) : base(root)
		{
		}

		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
					startDialog = (DialogScript)_input.ReadObject(typeof(DialogScript));
					break;
				case 2:
					endWinDialog = (DialogScript)_input.ReadObject(typeof(DialogScript));
					break;
				case 3:
					endLoseDialog = (DialogScript)_input.ReadObject(typeof(DialogScript));
					break;
				default:
					_input.Skip();
					break;
			}
		}

		/// <summary>
		/// Keys are written in order 1 to 3, and a null dialog is skipped entirely rather than
		/// written empty.
		/// </summary>
		public override void Write(ProtoOutput _output)
		{
			if (startDialog != null)
			{
				_output.Write(1, startDialog);
			}
			if (endWinDialog != null)
			{
				_output.Write(2, endWinDialog);
			}
			if (endLoseDialog != null)
			{
				_output.Write(3, endLoseDialog);
			}
		}
	}
}
