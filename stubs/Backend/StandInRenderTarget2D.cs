// Stand-in platform backend, not a renderer or audio engine: it keeps the state that the
// library's facades read, so tests and the example can run them. The library does not compile it.
namespace Common.stubs
{
    /// <summary>
    /// Render target that holds only its size; as a texture it gives one of the same size.
    /// </summary>
    public class StandInRenderTarget2D : RenderTarget2D
    {
        private readonly GraphicsDevice graphicsDevice;
        private readonly int width;
        private readonly int height;

        public StandInRenderTarget2D(GraphicsDevice graphicsDevice, int width, int height)
        {
            this.graphicsDevice = graphicsDevice;
            this.width = width;
            this.height = height;
        }

        public override int Width => width;
        public override int Height => height;
        public override GraphicsDevice GraphicsDevice => graphicsDevice;

        protected override Texture2D ToTex()
        {
            return new StandInTexture2D(width, height);
        }
    }
}
