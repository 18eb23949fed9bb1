/// <summary>
/// When a notification reached the client: while playing, or among the ones stored while away.
/// </summary>
public enum NotificationPeriod
{
    Live,
    Historic
}
