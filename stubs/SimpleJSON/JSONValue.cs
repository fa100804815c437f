// Stand-in for the SimpleJSON library, which no package registry serves: a small JSON tree
// written from this project's callers, with JSON text output and a parser for it.
using System.Text;

namespace SimpleJSON
{
    /// <summary>
    /// Leaf holding a string, or the text of a number or literal, which is written unquoted.
    /// </summary>
    public class JSONValue : JSONNode
    {
        private readonly string value;
        private readonly bool quoted;

        public JSONValue(string value, bool quoted)
        {
            this.value = value;
            this.quoted = quoted;
        }

        public override string Value => value;

        internal override void Write(StringBuilder text, JSONTextMode mode, int depth)
        {
            if (quoted)
            {
                WriteString(text, value);
            }
            else
            {
                text.Append(value);
            }
        }
    }
}
