/*
 * Declares Matrix as a struct with no fields, so all values are equal.
 */
namespace Common
{
    public struct Matrix
    {
    }
}
