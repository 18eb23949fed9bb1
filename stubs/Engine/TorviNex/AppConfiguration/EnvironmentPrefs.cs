// Replacement for the maker's TorviNex.AppConfiguration library: the chosen environment's name,
// kept in PlayerPrefs.
using UnityEngine;

namespace TorviNex.AppConfiguration
{
	public static class EnvironmentPrefs
	{
		private const string KEY = "environment";

		public static string environment
		{
			get { return PlayerPrefs.GetString(KEY, ""); }
			set { PlayerPrefs.SetString(KEY, value); }
		}
	}
}
