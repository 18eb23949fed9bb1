/*
 * Translation lookup by id with replacement values and a fallback, plus a config-changed event.
 */
using System;
using System.Collections.Generic;

public interface ITranslator
{
    event System.Action ConfigChanged;
    string Tran(string id, Dictionary<string,string> replacements, string fallback);
    bool HasTran(string id);
    bool HasData { get; }
}
