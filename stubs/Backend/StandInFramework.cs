// Stand-in platform backend, not a renderer or audio engine: it keeps the state that the
// library's facades read, so tests and the example can run them. The library does not compile it.
namespace Common.stubs
{
    /// <summary>
    /// Backend with a plain music player and render targets that only know their size; the
    /// members the library never calls return null or do nothing.
    /// </summary>
    public class StandInFramework : IFrameworkImpl
    {
        private readonly StandInMediaPlayer mediaPlayer = new StandInMediaPlayer();

        public GraphicsDevice GraphicsDevice => null;
        public SpriteBatch Spritebatch => null;
        public ContentManager ContentManager => null;
        public IMediaPlayer MediaPlayer => mediaPlayer;

        public RenderTarget2D CreateRenderTarget2D(string name, GraphicsDevice graphicsDevice, int width, int height, bool mipMap, SurfaceFormat preferredFormat, DepthFormat preferredDepthFormat, int preferredMultiSampleCount, RenderTargetUsage usage)
        {
            return new StandInRenderTarget2D(graphicsDevice, width, height);
        }

        public RenderTarget2D CreateRenderTarget2D(string name, GraphicsDevice graphicsDevice, int width, int height)
        {
            return new StandInRenderTarget2D(graphicsDevice, width, height);
        }

        public IMeshBuffer CreateMeshBuffer(int vertexCount, ushort[] indices) => null;

        public void DestroyMeshBuffer(IMeshBuffer meshBuffer)
        {
        }

        public void Update()
        {
        }
    }
}
