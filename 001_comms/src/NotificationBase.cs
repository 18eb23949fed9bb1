using System;

using com.torvinex.wolf.commands;

/// <summary>
/// A notification from the server: filled from its NotificationTO, then told when it is added.
/// </summary>
public abstract class NotificationBase
{
    public DateTime Timestamp { get; private set; }

    public NotificationPeriod Period { get; private set; }

    public virtual void PopulateFromTo(NotificationTO notificationTo)
    {
        Timestamp = DateTimeExtensions.UnixMSTimestampToDateTime(notificationTo.timestamp);
    }

    public virtual void OnAdded(NotificationPeriod period)
    {
        Period = period;
    }
}
