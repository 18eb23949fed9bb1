/*
 * Name-change outcomes from 0; UnknownSetNameResult is the default, and NameChangeOk is 1.
 */
namespace com.torvinex.wolf.commands
{
	[System.Serializable]
	public enum SetNameResult
	{
		UnknownSetNameResult,
		NameChangeOk,
		NoPermissionsToChangeName,
		NoNameChangesAvailable
	}
}
