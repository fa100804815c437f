/*
 * Declares three cull modes: none, clockwise faces and counter-clockwise faces.
 */
namespace Common
{
    public enum CullMode
    {
        None,
        CullClockwiseFace,
        CullCounterClockwiseFace
    }
}
