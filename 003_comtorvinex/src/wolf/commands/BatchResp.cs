namespace com.torvinex.wolf.commands
{
	using System.ComponentModel;
	using serverutils;
	using raksha;

	public class BatchResp : ProtoItem 
	{
		public WolfServiceResp[] responses = new WolfServiceResp[0];

		/// <summary>
		/// An enum with no DefaultValue, carried on the wire as an unsigned int: ReadUint is cast
		/// back to RespStatus, and Write casts it to uint on every call.
		/// </summary>
		public RespStatus status;

		[DefaultValue(0)]
		public int errorCode;

		[DefaultValue("")]
		public string errorMessage = string.Empty;

		[DefaultValue(0L)]
		public long serverTime;

		public NotificationTO[] onlineNotifications = new NotificationTO[0];

		[DefaultValue(0L)]
		public long lastNotificationTime;

		[DefaultValue(null)]
		public com.torvinex.wolf.liveconfig.LiveConfig liveConfig;

		[DefaultValue("")]
		public string liveConfigVersion = string.Empty;

		[DefaultValue("")]
		public string configBaseUrl = string.Empty;

		public BatchResp() : base()
		{
		}

		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
				{
					responses = (WolfServiceResp[]) _input.ReadObjects(typeof(WolfServiceResp));
					break;
				}
				case 2:
				{
					status = (RespStatus) _input.ReadUint();
					break;
				}
				case 3:
				{
					errorCode = _input.ReadInt();
					break;
				}
				case 4:
				{
					errorMessage = _input.ReadString();
					break;
				}
				case 5:
				{
					serverTime = _input.ReadLong();
					break;
				}
				case 6:
				{
					onlineNotifications = (NotificationTO[]) _input.ReadObjects(typeof(NotificationTO));
					break;
				}
				case 7:
				{
					lastNotificationTime = _input.ReadLong();
					break;
				}
				case 8:
				{
					liveConfig = (com.torvinex.wolf.liveconfig.LiveConfig) _input.ReadObject(typeof(com.torvinex.wolf.liveconfig.LiveConfig));
					break;
				}
				case 9:
				{
					liveConfigVersion = _input.ReadString();
					break;
				}
				case 10:
				{
					configBaseUrl = _input.ReadString();
					break;
				}
				default:
				{
					_input.Skip();
					break;
				}
			}
		}

		public override void Write(ProtoOutput _output)
		{
			// An empty responses array is still written, since only null is left out; the same
			// holds for onlineNotifications.
			if (responses != null)
			{
				_output.Write(1, responses);
			}
			_output.Write(2, (uint) status);
			// An errorCode of 0 is left out, so a reader sees 0 whether the sender had no error
			// code or sent 0.
			if (errorCode != 0)
			{
				_output.Write(3, errorCode);
			}
			if (!string.IsNullOrEmpty(errorMessage))
			{
				_output.Write(4, errorMessage);
			}
			if (serverTime != 0L)
			{
				_output.Write(5, serverTime);
			}
			if (onlineNotifications != null)
			{
				_output.Write(6, onlineNotifications);
			}
			if (lastNotificationTime != 0L)
			{
				_output.Write(7, lastNotificationTime);
			}
			if (liveConfig != null)
			{
				_output.Write(8, liveConfig);
			}
			if (!string.IsNullOrEmpty(liveConfigVersion))
			{
				_output.Write(9, liveConfigVersion);
			}
			if (!string.IsNullOrEmpty(configBaseUrl))
			{
				_output.Write(10, configBaseUrl);
			}
		}
	}
}
