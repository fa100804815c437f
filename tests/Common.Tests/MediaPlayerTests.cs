/*
 * Checks that the static MediaPlayer acts on the player of the StandInFramework set in
 * FrameworkImpl.impl, and that the backend makes render targets of the requested size.
 */
using System;
using Common.stubs;
using Xunit;

namespace Common.Tests
{
    public class MediaPlayerTests
    {
        [Fact]
        public void MediaPlayerActsOnTheBackendPlayer()
        {
            FrameworkImpl.impl = new StandInFramework();
            int changes = 0;
            EventHandler<EventArgs> handler = (sender, e) => changes++;
            MediaPlayer.MediaStateChanged += handler;

            MediaPlayer.Play(new Song());
            Assert.Equal(MediaState.Playing, FrameworkImpl.impl.MediaPlayer.State);
            MediaPlayer.Volume = 0.25f;
            Assert.Equal(0.25f, FrameworkImpl.impl.MediaPlayer.Volume);
            MediaPlayer.Stop();
            MediaPlayer.MediaStateChanged -= handler;
            MediaPlayer.Play(new Song());

            Assert.Equal(MediaState.Playing, MediaPlayer.State);
            Assert.Equal(0.25f, MediaPlayer.Volume);
            // Play and Stop each change the state once while the handler is attached; the second
            // Play comes after it is removed, so the count is 2.
            Assert.Equal(2, changes);

            Texture2D texture = FrameworkImpl.impl.CreateRenderTarget2D("target", null, 64, 32);
            Assert.Equal(64, texture.Width);
            Assert.Equal(32, texture.Height);
        }
    }
}
