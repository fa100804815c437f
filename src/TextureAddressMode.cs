/*
 * Declares four texture address modes: Wrap, Clamp, Mirror and Border.
 */
namespace Common
{
    public enum TextureAddressMode
    {
        Wrap,
        Clamp,
        Mirror,
        Border
    }
}
