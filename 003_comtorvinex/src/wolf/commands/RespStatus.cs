/*
 * Response statuses with explicit numbers. UNKNOWN_RESP is 0, so a default-initialized status
 * reads as unknown.
 */
using System;
 
 namespace com.torvinex.wolf.commands {
	[System.Serializable]
	public enum RespStatus {
		UNKNOWN_RESP = 0,
		OK = 200,
		NOT_AUTHORIZED = 401,
		RELOAD = 409,
		SERVER_ERROR = 500,
		SERVER_BUSY = 502,
		PLAYING_ON_ANOTHER_DEVICE = 503,
		UNUSED1 = 504,
		UNUSED2 = 505,
		UNUSED3 = 506,
		UNUSED4 = 507,
	}
}
