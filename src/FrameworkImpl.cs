namespace Common
{
    /// <summary>
    /// Holds the platform backend that the library's caller hands in before using the facades.
    /// </summary>
    public static class FrameworkImpl
    {
        public static IFrameworkImpl impl;

        public static IMediaPlayer MediaPlayer => impl.MediaPlayer;
    }
}
