// Stand-in for the SimpleJSON library, which no package registry serves: a small JSON tree
// written from this project's callers, with JSON text output and a parser for it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace SimpleJSON
{
    /// <summary>
    /// A JSON value: an object, an array or a leaf. Strings, ints and bools convert to leaves.
    /// </summary>
    public abstract class JSONNode
    {
        /// <summary>
        /// Member by key; null where this is not an object or has no such member.
        /// </summary>
        public virtual JSONNode this[string key]
        {
            get { return null; }
            // Setting a member on a node that is not an object throws in this stub, whereas
            // SimpleJSON's base setter ignores the value.
            set { throw new InvalidOperationException("Not a JSON object."); }
        }

        /// <summary>
        /// Item by position; null where this is not an array.
        /// </summary>
        public virtual JSONNode this[int index] => null;

        public virtual string Value => "";

        public JSONArray AsArray => this as JSONArray;

        /// <summary>
        /// int.Parse throws on text such as "2.5" or an empty value, whereas SimpleJSON parses a
        /// double, truncates it and gives 0 when parsing fails.
        /// </summary>
        public int AsInt => int.Parse(Value, CultureInfo.InvariantCulture);

        /// <summary>
        /// bool.Parse throws on anything but true or false text, whereas SimpleJSON gives false for
        /// an empty value and true for other unparseable text.
        /// </summary>
        public bool AsBool => bool.Parse(Value);

        public static implicit operator JSONNode(string value) => new JSONValue(value, true);

        public static implicit operator JSONNode(int value) => new JSONValue(value.ToString(CultureInfo.InvariantCulture), false);

        public static implicit operator JSONNode(bool value) => new JSONValue(value ? "true" : "false", false);

        public override string ToString()
        {
            return ToString(JSONTextMode.Compact);
        }

        public string ToString(JSONTextMode mode)
        {
            StringBuilder text = new StringBuilder();
            Write(text, mode, 0);
            return text.ToString();
        }

        internal abstract void Write(StringBuilder text, JSONTextMode mode, int depth);

        /// <summary>
        /// Writes members, or items where the keys are null, between open and close; indented
        /// output puts each on its own line, two spaces deeper than its container.
        /// </summary>
        internal static void WriteMembers(StringBuilder text, JSONTextMode mode, int depth, char open, char close, IList<KeyValuePair<string, JSONNode>> members)
        {
            text.Append(open);
            for (int i = 0; i < members.Count; i++)
            {
                if (i > 0)
                {
                    text.Append(',');
                }
                WriteLineBreak(text, mode, depth + 1);
                if (members[i].Key != null)
                {
                    WriteString(text, members[i].Key);
                    text.Append(mode == JSONTextMode.Indent ? ": " : ":");
                }
                members[i].Value.Write(text, mode, depth + 1);
            }
            if (members.Count > 0)
            {
                WriteLineBreak(text, mode, depth);
            }
            text.Append(close);
        }

        private static void WriteLineBreak(StringBuilder text, JSONTextMode mode, int depth)
        {
            if (mode == JSONTextMode.Indent)
            {
                text.Append('\n').Append(' ', depth * 2);
            }
        }

        internal static void WriteString(StringBuilder text, string value)
        {
            text.Append('"');
            foreach (char c in value)
            {
                switch (c)
                {
                    case '"': text.Append("\\\""); break;
                    case '\\': text.Append("\\\\"); break;
                    case '\n': text.Append("\\n"); break;
                    case '\r': text.Append("\\r"); break;
                    case '\t': text.Append("\\t"); break;
                    default:
                        if (c < ' ')
                        {
                            text.Append("\\u").Append(((int)c).ToString("x4"));
                        }
                        else
                        {
                            text.Append(c);
                        }
                        break;
                }
            }
            text.Append('"');
        }

        /// <summary>
        /// Reads JSON text back into nodes; numbers and literals become leaves holding their text.
        /// Throws FormatException on text that is not one JSON value.
        /// </summary>
        public static JSONNode Parse(string text)
        {
            int pos = 0;
            JSONNode node = ParseValue(text, ref pos);
            SkipSpace(text, ref pos);
            if (pos != text.Length)
            {
                throw new FormatException("Unexpected text after the JSON value at " + pos + ".");
            }
            return node;
        }

        private static JSONNode ParseValue(string text, ref int pos)
        {
            SkipSpace(text, ref pos);
            if (pos >= text.Length)
            {
                throw new FormatException("Unexpected end of the JSON text.");
            }
            if (text[pos] == '{')
            {
                JSONObject obj = new JSONObject();
                pos++;
                if (!TrySkip(text, ref pos, '}'))
                {
                    do
                    {
                        string key = ParseString(text, ref pos);
                        Expect(text, ref pos, ':');
                        obj[key] = ParseValue(text, ref pos);
                    }
                    while (TrySkip(text, ref pos, ','));
                    Expect(text, ref pos, '}');
                }
                return obj;
            }
            if (text[pos] == '[')
            {
                JSONArray array = new JSONArray();
                pos++;
                if (!TrySkip(text, ref pos, ']'))
                {
                    do
                    {
                        array.Add(ParseValue(text, ref pos));
                    }
                    while (TrySkip(text, ref pos, ','));
                    Expect(text, ref pos, ']');
                }
                return array;
            }
            if (text[pos] == '"')
            {
                return new JSONValue(ParseString(text, ref pos), true);
            }
            int start = pos;
            while (pos < text.Length && (char.IsLetterOrDigit(text[pos]) || text[pos] == '-' || text[pos] == '+' || text[pos] == '.'))
            {
                pos++;
            }
            if (pos == start)
            {
                throw new FormatException("Unexpected '" + text[pos] + "' at " + pos + ".");
            }
            return new JSONValue(text.Substring(start, pos - start), false);
        }

        private static string ParseString(string text, ref int pos)
        {
            Expect(text, ref pos, '"');
            StringBuilder value = new StringBuilder();
            while (true)
            {
                if (pos >= text.Length)
                {
                    throw new FormatException("Unterminated JSON string.");
                }
                char c = text[pos++];
                if (c == '"')
                {
                    return value.ToString();
                }
                if (c != '\\' || pos >= text.Length)
                {
                    value.Append(c);
                    continue;
                }
                char escaped = text[pos++];
                switch (escaped)
                {
                    case 'n': value.Append('\n'); break;
                    case 'r': value.Append('\r'); break;
                    case 't': value.Append('\t'); break;
                    case 'b': value.Append('\b'); break;
                    case 'f': value.Append('\f'); break;
                    case 'u':
                        value.Append((char)int.Parse(text.Substring(pos, 4), NumberStyles.HexNumber));
                        pos += 4;
                        break;
                    default: value.Append(escaped); break;
                }
            }
        }

        private static void SkipSpace(string text, ref int pos)
        {
            while (pos < text.Length && char.IsWhiteSpace(text[pos]))
            {
                pos++;
            }
        }

        private static bool TrySkip(string text, ref int pos, char c)
        {
            SkipSpace(text, ref pos);
            if (pos < text.Length && text[pos] == c)
            {
                pos++;
                return true;
            }
            return false;
        }

        private static void Expect(string text, ref int pos, char c)
        {
            if (!TrySkip(text, ref pos, c))
            {
                throw new FormatException("Expected '" + c + "' at " + pos + ".");
            }
        }
    }
}
