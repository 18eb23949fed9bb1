namespace comms
{
	using com.torvinex.wolf.model;
	using UnityEngine;

	public class SyncCommand
	{
		/// <summary>
		/// The device's tracking id as the server records it, stamped with the current server time.
		/// </summary>
		public static AdsTrackingId CreateAdsTrackingId()
		{
			return new AdsTrackingId()
			{
				id = SystemInfo.deviceUniqueIdentifier,
				idType = AdsIdType.Undefined,
				recentUsedTime = ServerTime.Instance.GetCurrentTimestamp(),
				deviceVersion = SystemInfo.operatingSystem
			};
		}
	}
}
