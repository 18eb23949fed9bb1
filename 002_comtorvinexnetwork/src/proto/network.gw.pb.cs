#pragma warning disable 1591, 0612, 3021
#region Designer generated code

namespace com.torvinex.network.proto {

  #region Enums
  public enum Platform {
    NA = 0,
    IOS = 1,
    ANDROID = 2,
    WEB = 3,
    WINDOWS_PHONE = 4,
    UNUSED5 = 5,
    UNUSED6 = 6,
  }

  /// <summary>
  /// Values start at 1, not 0, and skip 7 through 9.
  /// </summary>
  public enum GatewayStatus {
    GW_OK = 1,
    GW_ERROR = 2,
    GW_WAIT_AND_RETRY = 3,
    GW_UNDER_MAINTENANCE = 4,
    GW_FORCED_UPGRADE_REQUIRED = 5,
    GW_ACCESS_DENIED = 6,
    GW_NO_HTTP_RESPONSE = 10,
    GW_REDIRECT = 11,
    UNUSED12 = 12,
    UNUSED13 = 13,
  }

  #endregion

}

#endregion Designer generated code
