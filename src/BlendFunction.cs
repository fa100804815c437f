/*
 * Declares five named blend operations: Add, Subtract, ReverseSubtract, Min and Max.
 */
namespace Common
{
    public enum BlendFunction
    {
        Add,
        Subtract,
        ReverseSubtract,
        Min,
        Max
    }
}
