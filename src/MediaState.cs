/*
 * Declares three media states exposed by IMediaPlayer.State: Stopped, Playing, Paused.
 */
namespace Common
{
    public enum MediaState
    {
        Stopped,
        Playing,
        Paused
    }
}
