namespace ixbetor.UI
{
    /// <summary>
    /// Shows a balloon on the tray icon from another thread.
    /// </summary>
    public delegate void NotifyIconTooltip(int time, string title, string text);

    /// <summary>
    /// Shows the number of queued videos from another thread.
    /// </summary>
    public delegate void QueueUpdate(int queuedVideos);
}
