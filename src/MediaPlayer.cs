/*
 * Static facade that forwards each playback member (event subscription, state, volume, play and
 * stop) to FrameworkImpl.MediaPlayer, so all callers share that single underlying player.
 */
using System;

namespace Common
{
    public class MediaPlayer
    {
        /// <summary>
        /// Handlers attach directly to the underlying event rather than being re-raised here.
        /// </summary>
        public static event EventHandler<EventArgs> MediaStateChanged
        {
            add => FrameworkImpl.MediaPlayer.MediaStateChanged += value;
            remove => FrameworkImpl.MediaPlayer.MediaStateChanged -= value;
        }

        public static MediaState State => FrameworkImpl.MediaPlayer.State;

        public static float Volume
        {
            get => FrameworkImpl.MediaPlayer.Volume;
            set => FrameworkImpl.MediaPlayer.Volume = value;
        }

        public static void Play(Song song) => FrameworkImpl.MediaPlayer.Play(song);

        public static void Stop() => FrameworkImpl.MediaPlayer.Stop();
    }
}
