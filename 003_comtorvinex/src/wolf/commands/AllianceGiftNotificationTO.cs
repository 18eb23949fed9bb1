/*
 * Carries an alliance gift notice as a keyed message. ReadKey fills one field for each numeric key
 * it is handed, and Write emits the same keys back. Keys 1 and 2 are always written. Keys 3 to 8
 * are written only when set, in line with their DefaultValue attributes, so a reader that never
 * sees those keys keeps the empty-string or null starting values.
 */
namespace com.torvinex.wolf.commands
{
	using System.ComponentModel;
	using serverutils;
	using raksha;

	public class AllianceGiftNotificationTO : ProtoItem 
	{
		/// <summary>
		/// Has no DefaultValue and is written on every call, even when empty, unlike the attributed
		/// fields below it.
		/// </summary>
		public string receivingClide = string.Empty;

		public string senderClide = string.Empty;

		[DefaultValue("")]
		public string senderName = string.Empty;

		[DefaultValue(null)]
		public com.torvinex.wolf.config.PersonalFlag senderAvatar;

		[DefaultValue("")]
		public string senderMessage = string.Empty;

		[DefaultValue("")]
		public string clientChestId = string.Empty;

		[DefaultValue("")]
		public string receiverName = string.Empty;

		[DefaultValue("")]
		public string shopChestName = string.Empty;

		public AllianceGiftNotificationTO() : base()
		{
		}

		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
				{
					receivingClide = _input.ReadString();
					break;
				}
				case 2:
				{
					senderClide = _input.ReadString();
					break;
				}
				case 3:
				{
					senderName = _input.ReadString();
					break;
				}
				case 4:
				{
					// Read as a nested object and cast to PersonalFlag; on the way out, key 4 is
					// written only when senderAvatar is non-null.
					senderAvatar = (com.torvinex.wolf.config.PersonalFlag) _input.ReadObject(typeof(com.torvinex.wolf.config.PersonalFlag));
					break;
				}
				case 5:
				{
					senderMessage = _input.ReadString();
					break;
				}
				case 6:
				{
					clientChestId = _input.ReadString();
					break;
				}
				case 7:
				{
					receiverName = _input.ReadString();
					break;
				}
				case 8:
				{
					shopChestName = _input.ReadString();
					break;
				}
				default:
				{
					// Unknown keys are skipped rather than treated as an error, so a message
					// carrying extra keys still reads.
					_input.Skip();
					break;
				}
			}
		}

		public override void Write(ProtoOutput _output)
		{
			_output.Write(1, receivingClide);
			_output.Write(2, senderClide);
			if (!string.IsNullOrEmpty(senderName))
			{
				_output.Write(3, senderName);
			}
			if (senderAvatar != null)
			{
				_output.Write(4, senderAvatar);
			}
			if (!string.IsNullOrEmpty(senderMessage))
			{
				_output.Write(5, senderMessage);
			}
			if (!string.IsNullOrEmpty(clientChestId))
			{
				_output.Write(6, clientChestId);
			}
			if (!string.IsNullOrEmpty(receiverName))
			{
				_output.Write(7, receiverName);
			}
			if (!string.IsNullOrEmpty(shopChestName))
			{
				_output.Write(8, shopChestName);
			}
		}
	}
}
