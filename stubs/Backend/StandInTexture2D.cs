// Stand-in platform backend, not a renderer or audio engine: it keeps the state that the
// library's facades read, so tests and the example can run them. The library does not compile it.
namespace Common.stubs
{
    /// <summary>
    /// Texture that holds only its size.
    /// </summary>
    public class StandInTexture2D : Texture2D
    {
        public StandInTexture2D(int width, int height)
        {
            Width = width;
            Height = height;
        }

        public override int Width { get; }
        public override int Height { get; }
    }
}
