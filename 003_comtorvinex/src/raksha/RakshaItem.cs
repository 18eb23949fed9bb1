namespace raksha
{
	/// <summary>
	/// A record that belongs to a root, through which it finds the databases its id fields are
	/// resolved in. Without a root of its own it uses DefaultRoot.
	/// </summary>
	public abstract class RakshaItem : ProtoItem
	{
		public static readonly RakshaRoot DefaultRoot = new RakshaRoot();

		internal RakshaRoot _root;

		public RakshaItem()
		{
		}

		public RakshaItem(RakshaRoot root)
		{
			_root = root;
		}

		public T GetDb<T>() where T : class
		{
			return (_root ?? DefaultRoot).GetDb<T>();
		}

		/// <summary>
		/// True when a cached reference must be looked up again: none cached yet for a set id, or
		/// the cached record's id is no longer the id field's.
		/// </summary>
		protected bool _IsPropertyDirty(object cached, string id)
		{
			if (cached == null)
			{
				return !string.IsNullOrEmpty(id);
			}
			System.Reflection.FieldInfo idField = cached.GetType().GetField("id");
			return idField == null || !Equals(idField.GetValue(cached), id);
		}
	}
}
