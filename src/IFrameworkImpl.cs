/*
 * Platform layer exposing the graphics device, sprite batch, content manager and media player, and
 * creating render targets and mesh buffers; one CreateRenderTarget2D overload takes only name,
 * device and size, and DestroyMeshBuffer pairs with CreateMeshBuffer.
 */
namespace Common
{
    public interface IFrameworkImpl
    {
        GraphicsDevice GraphicsDevice { get; }
        SpriteBatch Spritebatch { get; }
        ContentManager ContentManager { get; }
        IMediaPlayer MediaPlayer { get; }

        RenderTarget2D CreateRenderTarget2D(string name, GraphicsDevice graphicsDevice, int width, int height, bool mipMap, SurfaceFormat preferredFormat, DepthFormat preferredDepthFormat, int preferredMultiSampleCount, RenderTargetUsage usage);
        RenderTarget2D CreateRenderTarget2D(string name, GraphicsDevice graphicsDevice, int width, int height);
        IMeshBuffer CreateMeshBuffer(int vertexCount, ushort[] indices);
        void DestroyMeshBuffer(IMeshBuffer meshBuffer);
        void Update();
    }
}
