/*
 * Three usage choices passed to the full IFrameworkImpl.CreateRenderTarget2D overload.
 */
namespace Common
{
    public enum RenderTargetUsage
    {
        DiscardContents,
        PreserveContents,
        PlatformContents
    }
}
