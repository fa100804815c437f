namespace Common
{
    /// <summary>
    /// Declares Vector3 as a struct with no fields, so all values are equal.
    /// </summary>
    public struct Vector3
    {
    }
}
