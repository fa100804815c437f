// Stand-in for the SimpleJSON library, which no package registry serves: a small JSON tree
// written from this project's callers, with JSON text output and a parser for it.
using System.Collections.Generic;
using System.Text;

namespace SimpleJSON
{
    /// <summary>
    /// JSON object; members keep the order in which they were first set.
    /// </summary>
    public class JSONObject : JSONNode
    {
        private readonly List<KeyValuePair<string, JSONNode>> members = new List<KeyValuePair<string, JSONNode>>();

        public override JSONNode this[string key]
        {
            get
            {
                int index = members.FindIndex(member => member.Key == key);
                return index < 0 ? null : members[index].Value;
            }
            set
            {
                int index = members.FindIndex(member => member.Key == key);
                if (index < 0)
                {
                    members.Add(new KeyValuePair<string, JSONNode>(key, value));
                }
                else
                {
                    members[index] = new KeyValuePair<string, JSONNode>(key, value);
                }
            }
        }

        internal override void Write(StringBuilder text, JSONTextMode mode, int depth)
        {
            WriteMembers(text, mode, depth, '{', '}', members);
        }
    }
}
