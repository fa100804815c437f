/*
 * Abstract render target that converts implicitly to Texture2D through each subclass's ToTex, so
 * it can be passed wherever a texture is expected.
 */
namespace Common
{
    public abstract class RenderTarget2D
    {
        public abstract int Width { get; }
        public abstract int Height { get; }
        public abstract GraphicsDevice GraphicsDevice { get; }
        protected abstract Texture2D ToTex();
        public static implicit operator Texture2D(RenderTarget2D renderTarget) => renderTarget.ToTex();
    }
}
