/*
 * Chat entry contract: timestamp and id, a pooled table cell builder, plain text with a BbCode
 * flag, and membership request data.
 */
using UnityEngine;
using System;

using com.torvinex.wolf.model;

public interface IChatItem
{
	DateTime Timestamp { get; }
	GameObject PopulateChatUi(SAPooledUITable table, int cellIndex);
    string GetBasicText();
    bool CanUseBbCode();
	string Id { get; }
	AllianceMembershipRequestTO membership { get; }
}
