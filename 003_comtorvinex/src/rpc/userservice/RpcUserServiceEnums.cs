/*
 * Defines the user-service enums for login method, lookup key kind, request/response status and
 * request type, each with explicit numbers.
 */
namespace com.torvinex.rpc.userservice {
	/// <summary>
	/// LoginBy starts at 1, so a default-initialized value of 0 matches no member.
	/// </summary>
	public enum LoginBy {
		UNKNOWN = 1,
		CINTA = 2,
		GAME_CENTER = 3,
		GOOGLE_PLAY = 4,
		USERNAME = 5,
		FACEBOOK = 6,
	}

	public enum LookupKeyType {
		UnknownLookupKey = 0,
		Facebook = 1,
		GameCenter = 2,
		Username = 3,
		DeviceToken = 4,
		DeviceCintaToken = 5,
		GooglePlay = 6,
	}

	public enum ReqRepStatus {
		UnknownReqRepStatus = 0,
		OK = 200,
		FORBIDDEN = 403,
		NOT_FOUND = 404,
		TIMEOUT = 405,
		WRONG_LOGIN_VERSION = 406,
		RELOAD = 409,
		ERROR = 500,
		OUT_OF_SYNC = 501,
	}

	/// <summary>
	/// The numbers are pinned and have gaps, so members cannot be reordered without changing their
	/// values.
	/// </summary>
	public enum ReqRepType {
		UnknownReqRepType = 0,
		Login = 2,
		AllInOneLogin = 7,
		GetClidesByFacebook = 36,
		AttachFacebook = 200,
		AttachGameCenter = 201,
		AttachDeviceCintaToken = 204,
		AttachGooglePlay = 205,
		GetIdentity = 210,
		AddTempLoginCode = 211,
		RecoverLogin = 212,
		ValidateAuthToken = 213,
	}
}
