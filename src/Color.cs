/*
 * Declares Color as a struct with no fields, so all values are equal.
 */
namespace Common
{
    public struct Color
    {
    }
}
