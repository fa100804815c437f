namespace Common
{
    /// <summary>
    /// Declares Viewport as a struct with no fields, so all values are equal.
    /// </summary>
    public struct Viewport
    {
    }
}
