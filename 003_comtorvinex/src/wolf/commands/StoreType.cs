/*
 * Two store kinds pinned to 0 and 1, so GOOGLE_PLAY is the default value.
 */
using System;
 
 namespace com.torvinex.wolf.commands {
	[Serializable]
	public enum StoreType {
		GOOGLE_PLAY = 0,
		APP_STORE = 1
	}
}
