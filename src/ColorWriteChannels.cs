/*
 * Flag bits for red, green, blue and alpha; All combines all four as 15.
 */
using System;

namespace Common
{
    [Flags]
    public enum ColorWriteChannels
    {
        None = 0,
        Red = 1,
        Green = 2,
        Blue = 4,
        Alpha = 8,
        All = 15
    }
}
