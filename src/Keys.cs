/*
 * Declares Keys as an enum with no named values; its default is 0.
 */
namespace Common
{
    public enum Keys
    {
    }
}
