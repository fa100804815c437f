/*
 * Declares two text modes, Compact and Indent, numbered zero and one.
 */
namespace SimpleJSON
{
    public enum JSONTextMode
    {
        Compact,
        Indent
    }
}
