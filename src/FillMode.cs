/*
 * Declares two fill modes, Solid and WireFrame, numbered zero and one.
 */
namespace Common
{
    public enum FillMode
    {
        Solid,
        WireFrame
    }
}
