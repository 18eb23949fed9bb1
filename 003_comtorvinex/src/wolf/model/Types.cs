/*
 * Defines small model enums. AdsIdType starts at 1 with Undefined at 3, so a default of 0 is none
 * of its members, while LogLevel and VerificationType default to 0.
 */
using System;

namespace com.torvinex.wolf.model
{
	
	[System.Serializable]
	public enum AdsIdType
    {
        IDFA = 1,
        ADID = 2,
		Undefined = 3
	}
	
	[System.Serializable]
	public enum LogLevel
    {
        Log_None = 0,
		Log_Debug = 1
	}

	[System.Serializable]
	public enum VerificationType
    {
		NotVerified = 0,
		Verified = 1,
        TorviNex = 2
    }

	[System.Serializable]
	public enum WarNodeState
	{
		NotStarted,
		Won,
		Lost
	}
}
