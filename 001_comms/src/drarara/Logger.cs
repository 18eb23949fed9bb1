namespace drarara
{
	/// <summary>
	/// The game's log under the drarara namespace: hands on to the global Logger.
	/// </summary>
	public static class Logger
	{
		public static void WarnCh(string channel, params object[] objects)
		{
			global::Logger.WarnCh(channel, objects);
		}
	}
}
