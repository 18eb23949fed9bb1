namespace raksha
{
	using System;
	using System.Collections.Generic;

	/// <summary>
	/// Holds the databases (one per type, e.g. the GameConfig) that records reach through
	/// RakshaItem.GetDb.
	/// </summary>
	public class RakshaRoot
	{
		public static event Action<RakshaRoot> CreatedInstance;

		private readonly Dictionary<Type, object> _dbs = new Dictionary<Type, object>();

		public RakshaRoot()
		{
			Action<RakshaRoot> created = CreatedInstance;
			if (created != null)
			{
				created(this);
			}
		}

		public T GetDb<T>() where T : class
		{
			object db;
			_dbs.TryGetValue(typeof(T), out db);
			return (T)db;
		}

		public void SetDb<T>(T db) where T : class
		{
			_dbs[typeof(T)] = db;
		}
	}
}
