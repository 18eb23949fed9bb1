/*
 * Story statuses are pinned at 1 to 6, so a default of 0 matches none of them.
 */
namespace com.torvinex.wolf.newsconfig
{
	[System.Serializable]
	public enum NewsFeedStoryStatus
	{
        Draft = 1,
        Preview = 2,
        Live = 3,
        Stopped = 4,
        Trashed = 5,
        Hidden = 6
	}
}
