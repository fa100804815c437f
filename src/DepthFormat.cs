/*
 * Four depth format values, passed when a render target is created through IFrameworkImpl.
 */
namespace Common
{
    public enum DepthFormat
    {
        None,
        Depth16,
        Depth24,
        Depth24Stencil8
    }
}
