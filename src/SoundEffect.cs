/*
 * Sound interface offering direct playback with options, or creating a SoundEffectInstance.
 */
namespace Common
{
    public interface SoundEffect
    {
        void Play(float volume, float pitch, float pan, bool onGamepad, int gamePadIdx);

        SoundEffectInstance CreateInstance();
    }
}
