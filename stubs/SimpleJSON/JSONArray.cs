// Stand-in for the SimpleJSON library, which no package registry serves: a small JSON tree
// written from this project's callers, with JSON text output and a parser for it.
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace SimpleJSON
{
    /// <summary>
    /// JSON array of nodes in the order they were added.
    /// </summary>
    public class JSONArray : JSONNode
    {
        private readonly List<JSONNode> items = new List<JSONNode>();

        public override JSONNode this[int index] => items[index];

        public int Count => items.Count;

        public void Add(JSONNode item)
        {
            items.Add(item);
        }

        internal override void Write(StringBuilder text, JSONTextMode mode, int depth)
        {
            WriteMembers(text, mode, depth, '[', ']', items.Select(item => new KeyValuePair<string, JSONNode>(null, item)).ToList());
        }
    }
}
