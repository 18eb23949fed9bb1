namespace com.torvinex.wolf.commands
{
	using System.ComponentModel;
	using com.torvinex.wolf.model;
	using raksha;

	/// <summary>
	/// Sends the ads tracking id with the attribution data as JSON. A null tracking id or an empty
	/// payload is left out.
	/// </summary>
	public class ReqUpdateKochavaAttribution : ProtoItem
	{
		[DefaultValue(null)]
		public AdsTrackingId trackingId;

		[DefaultValue("")]
		public string jsonPayload = string.Empty;

		public ReqUpdateKochavaAttribution() : base()
		{
		}

		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
					trackingId = (AdsTrackingId) _input.ReadObject(typeof(AdsTrackingId));
					break;
				case 2:
					jsonPayload = _input.ReadString();
					break;
				default:
					_input.Skip();
					break;
			}
		}

		public override void Write(ProtoOutput _output)
		{
			if (trackingId != null)
			{
				_output.Write(1, trackingId);
			}
			if (!string.IsNullOrEmpty(jsonPayload))
			{
				_output.Write(2, jsonPayload);
			}
		}
	}
}
