/*
 * Declares SurfaceFormat as an enum with no named values; its default is 0.
 */
namespace Common
{
    public enum SurfaceFormat
    {
    }
}
