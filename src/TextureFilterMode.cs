/*
 * Declares two filter modes, Default and Comparison, numbered zero and one.
 */
namespace Common
{
    public enum TextureFilterMode
    {
        Default,
        Comparison
    }
}
