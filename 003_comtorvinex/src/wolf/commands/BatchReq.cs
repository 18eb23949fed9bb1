namespace com.torvinex.wolf.commands
{
	using System.ComponentModel;
	using serverutils;
	using raksha;

	public class BatchReq : ProtoItem 
	{
		[DefaultValue("")]
		public string authenticationTicket = string.Empty;

		[DefaultValue(0L)]
		public long timestamp;

		[DefaultValue("")]
		public string deviceUUID = string.Empty;

		/// <summary>
		/// id has no DefaultValue and is always written, so a value of 0 still goes on the wire.
		/// </summary>
		public int id;

		[DefaultValue("")]
		public string cmsVersion = string.Empty;

		[DefaultValue("")]
		public string cmsServerVersion = string.Empty;

		[DefaultValue(0L)]
		public long lastNotificationsTime;

		[DefaultValue("")]
		public string cmsLangVersion = string.Empty;

		[DefaultValue("")]
		public string cmsNewsVersion = string.Empty;

		/// <summary>
		/// The default is "en" rather than empty, so Write compares against "en". A language of
		/// "en" is left out and the reader keeps "en"; any other value, including an empty string,
		/// is written.
		/// </summary>
		[DefaultValue("en")]
		public string language = "en";

		[DefaultValue("")]
		public string environmentClassifier = string.Empty;

		[DefaultValue(0L)]
		public long registrationTimestamp;

		[DefaultValue(null)]
		public NotificationHandshakesTO handshakes;

		/// <summary>
		/// Starts as an empty array rather than null, and Write passes it to key 14 on every call,
		/// whether or not it holds any elements.
		/// </summary>
		public string[] contestId = new string[0];

		[DefaultValue("")]
		public string cmsLiveConfigVersion = string.Empty;

		[DefaultValue(0L)]
		public long previousResponseTime;

		[DefaultValue(false)]
		public bool supportsCMSViaHTTP;

		/// <summary>
		/// The inner requests, read under key 20 as an array of WolfServiceReq through ReadObjects.
		/// </summary>
		public WolfServiceReq[] requests = new WolfServiceReq[0];

		public BatchReq() : base()
		{
		}

		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
				{
					authenticationTicket = _input.ReadString();
					break;
				}
				case 2:
				{
					timestamp = _input.ReadLong();
					break;
				}
				case 3:
				{
					deviceUUID = _input.ReadString();
					break;
				}
				case 4:
				{
					id = _input.ReadInt();
					break;
				}
				case 5:
				{
					cmsVersion = _input.ReadString();
					break;
				}
				case 6:
				{
					cmsServerVersion = _input.ReadString();
					break;
				}
				case 7:
				{
					lastNotificationsTime = _input.ReadLong();
					break;
				}
				case 8:
				{
					cmsLangVersion = _input.ReadString();
					break;
				}
				case 9:
				{
					cmsNewsVersion = _input.ReadString();
					break;
				}
				case 10:
				{
					language = _input.ReadString();
					break;
				}
				case 11:
				{
					environmentClassifier = _input.ReadString();
					break;
				}
				case 12:
				{
					registrationTimestamp = _input.ReadLong();
					break;
				}
				case 13:
				{
					handshakes = (NotificationHandshakesTO) _input.ReadObject(typeof(NotificationHandshakesTO));
					break;
				}
				case 14:
				{
					contestId = _input.ReadStrings();
					break;
				}
				case 15:
				{
					cmsLiveConfigVersion = _input.ReadString();
					break;
				}
				case 16:
				{
					previousResponseTime = _input.ReadLong();
					break;
				}
				case 20:
				{
					requests = (WolfServiceReq[]) _input.ReadObjects(typeof(WolfServiceReq));
					break;
				}
				case 21:
				{
					supportsCMSViaHTTP = _input.ReadBool();
					break;
				}
				default:
				{
					// Unknown keys, such as 17 to 19 here, are skipped, so a sender that adds keys
					// does not break reading.
					_input.Skip();
					break;
				}
			}
		}

		public override void Write(ProtoOutput _output)
		{
			if (!string.IsNullOrEmpty(authenticationTicket))
			{
				_output.Write(1, authenticationTicket);
			}
			if (timestamp != 0L)
			{
				_output.Write(2, timestamp);
			}
			if (!string.IsNullOrEmpty(deviceUUID))
			{
				_output.Write(3, deviceUUID);
			}
			_output.Write(4, id);
			if (!string.IsNullOrEmpty(cmsVersion))
			{
				_output.Write(5, cmsVersion);
			}
			if (!string.IsNullOrEmpty(cmsServerVersion))
			{
				_output.Write(6, cmsServerVersion);
			}
			if (lastNotificationsTime != 0L)
			{
				_output.Write(7, lastNotificationsTime);
			}
			if (!string.IsNullOrEmpty(cmsLangVersion))
			{
				_output.Write(8, cmsLangVersion);
			}
			if (!string.IsNullOrEmpty(cmsNewsVersion))
			{
				_output.Write(9, cmsNewsVersion);
			}
			if (language != "en")
			{
				_output.Write(10, language);
			}
			if (!string.IsNullOrEmpty(environmentClassifier))
			{
				_output.Write(11, environmentClassifier);
			}
			if (registrationTimestamp != 0L)
			{
				_output.Write(12, registrationTimestamp);
			}
			if (handshakes != null)
			{
				_output.Write(13, handshakes);
			}
			_output.Write(14, contestId);
			if (!string.IsNullOrEmpty(cmsLiveConfigVersion))
			{
				_output.Write(15, cmsLiveConfigVersion);
			}
			if (previousResponseTime != 0L)
			{
				_output.Write(16, previousResponseTime);
			}
			// An empty array is non-null and so is still passed to Write; only a null array is
			// left out.
			if (requests != null)
			{
				_output.Write(20, requests);
			}
			// A false flag is left out, so a reader that sees no key 21 keeps false.
			if (supportsCMSViaHTTP)
			{
				_output.Write(21, supportsCMSViaHTTP);
			}
		}
	}
}
