/*
 * Declares five sort modes; Deferred is SpriteBatch.Begin's default sortMode.
 */
namespace Common
{
    public enum SpriteSortMode
    {
        Deferred,
        Immediate,
        Texture,
        BackToFront,
        FrontToBack
    }
}
