/*
 * Media player interface with state, volume, play and stop, raising MediaStateChanged events.
 */
using System;

namespace Common
{
    public interface IMediaPlayer
    {
        event EventHandler<EventArgs> MediaStateChanged;

        MediaState State { get; }
        float Volume { get; set; }

        void Play(Song song);
        void Stop();
    }
}
