/*
 * Flag bits for horizontal and vertical flip; both combined give 3.
 */
using System;

namespace Common
{
    [Flags]
    public enum SpriteEffects
    {
        None = 0,
        FlipHorizontally = 1,
        FlipVertically = 2
    }
}
