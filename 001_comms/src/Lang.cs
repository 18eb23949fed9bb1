using System.Collections.Generic;
using System.Runtime.CompilerServices;
using com.torvinex.wolf.langconfig;

/// <summary>
/// Translates string ids through the language config: the current one, or the one baked into the
/// build when asked for (for text shown before the download). An id with no string gives the
/// fallback, or the id itself when there is none; each "[key]" of the text is then replaced by the
/// key's value.
/// </summary>
public static class Lang
{
	private static readonly ConditionalWeakTable<LangConfig, Dictionary<string, string>> indexes = new ConditionalWeakTable<LangConfig, Dictionary<string, string>>();

	public static string Tran(string id)
	{
		return Tran(id, null, null, false);
	}

	public static string Tran(string id, string fallback)
	{
		return Tran(id, null, fallback, false);
	}

	public static string Tran(string id, string fallback, bool baked)
	{
		return Tran(id, null, fallback, baked);
	}

	public static string Tran(string id, Dictionary<string, string> replacements)
	{
		return Tran(id, replacements, null, false);
	}

	public static string Tran(string id, Dictionary<string, string> replacements, string fallback)
	{
		return Tran(id, replacements, fallback, false);
	}

	/// <summary>
	/// One replacement: "[key]" becomes the value.
	/// </summary>
	public static string Tran(string id, string key, string value, string fallback)
	{
		return Tran(id, new Dictionary<string, string>() { { key, value } }, fallback, false);
	}

	public static string Tran(string id, Dictionary<string, string> replacements, string fallback, bool baked)
	{
		string text;
		if (id == null || !Strings(baked).TryGetValue(id, out text))
		{
			text = fallback ?? id;
		}
		if (text != null && replacements != null)
		{
			foreach (KeyValuePair<string, string> pair in replacements)
			{
				text = text.Replace("[" + pair.Key + "]", pair.Value);
			}
		}
		return text;
	}

	public static bool HasTran(string id)
	{
		return id != null && Strings(false).ContainsKey(id);
	}

	/// <summary>
	/// The faction's own string ("&lt;id&gt;-&lt;factionId&gt;") where there is one, else the id's.
	/// </summary>
	public static string TranForFaction(string id, Dictionary<string, string> replacements, string factionId)
	{
		string factionTranId = id + "-" + factionId;
		return Tran(HasTran(factionTranId) ? factionTranId : id, replacements);
	}

	/// <summary>
	/// The description belonging to a name id ("&lt;nameId&gt;-desc"), for the faction.
	/// </summary>
	public static string TranDescForFaction(string nameId, string factionId)
	{
		return TranForFaction(nameId + "-desc", null, factionId);
	}

	private static Dictionary<string, string> Strings(bool baked)
	{
		LangConfig config = baked ? Config.LangHandle.BakedConfig : Config.LangConfig;
		if (config == null)
		{
			return new Dictionary<string, string>();
		}
		return indexes.GetValue(config, Index);
	}

	/// <summary>
	/// Where ids repeat, the first string wins.
	/// </summary>
	private static Dictionary<string, string> Index(LangConfig config)
	{
		Dictionary<string, string> index = new Dictionary<string, string>();
		foreach (var pair in config.strings)
		{
			if (pair != null && !index.ContainsKey(pair.key))
			{
				index[pair.key] = pair.value;
			}
		}
		return index;
	}
}
