/*
 * Start outcomes 0 to 6; Unused4 to Unused6 take the values 4 to 6, matching their names.
 */
namespace com.torvinex.wolf.commands
{
	[System.Serializable]
	public enum StartStatus
	{
		UnknownStartStatus,
		Ok,
		AlreadyStarted,
		NotAllowed,
		Unused4,
		Unused5,
		Unused6
	}
}
