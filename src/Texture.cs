/*
 * Texture hierarchy where Texture2D's get-only sizes stay zero unless overridden.
 */
namespace Common
{
    public class Texture
    {
    }

    public abstract class Texture2D : Texture
    {
        public virtual int Width { get; }
        public virtual int Height { get; }
    }
}
