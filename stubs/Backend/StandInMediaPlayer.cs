// Stand-in platform backend, not a renderer or audio engine: it keeps the state that the
// library's facades read, so tests and the example can run them. The library does not compile it.
using System;

namespace Common.stubs
{
    /// <summary>
    /// Keeps State and Volume and raises MediaStateChanged when State changes; plays no sound.
    /// </summary>
    public class StandInMediaPlayer : IMediaPlayer
    {
        private MediaState state = MediaState.Stopped;

        public event EventHandler<EventArgs> MediaStateChanged;

        public MediaState State => state;

        public float Volume { get; set; } = 1f;

        public void Play(Song song)
        {
            SetState(MediaState.Playing);
        }

        public void Stop()
        {
            SetState(MediaState.Stopped);
        }

        private void SetState(MediaState newState)
        {
            if (state != newState)
            {
                state = newState;
                MediaStateChanged?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}
