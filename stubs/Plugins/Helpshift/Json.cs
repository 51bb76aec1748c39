// Stand-in for HSMiniJSON.Json, the small JSON reader and writer bundled with the Helpshift SDK.
// Deserialize gives Dictionary<string, object>, List<object>, string, long, double, bool or null,
// and throws FormatException on text that is not JSON. Serialize writes dictionaries, lists,
// strings, numbers, booleans and null; any other value is written as its string.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace HSMiniJSON
{
    public static class Json
    {
        public static object Deserialize(string json)
        {
            if (json == null)
                return null;
            var parser = new Parser(json);
            object value = parser.ParseValue();
            parser.SkipWhitespace();
            // Text left after the value makes this stub throw, while MiniJSON returns the first
            // value it reads and ignores whatever follows it.
            if (!parser.AtEnd)
                throw parser.Error("unexpected text after the value");
            return value;
        }

        public static string Serialize(object obj)
        {
            var sb = new StringBuilder();
            Write(sb, obj);
            return sb.ToString();
        }

        private static void Write(StringBuilder sb, object value)
        {
            if (value == null)
            {
                sb.Append("null");
            }
            else if (value is string || value is char || value is Enum)
            {
                WriteString(sb, value.ToString());
            }
            else if (value is bool)
            {
                sb.Append((bool)value ? "true" : "false");
            }
            else if (value is IDictionary)
            {
                var dict = (IDictionary)value;
                sb.Append('{');
                bool first = true;
                foreach (DictionaryEntry e in dict)
                {
                    if (!first)
                        sb.Append(',');
                    first = false;
                    WriteString(sb, e.Key.ToString());
                    sb.Append(':');
                    Write(sb, e.Value);
                }
                sb.Append('}');
            }
            else if (value is IEnumerable)
            {
                sb.Append('[');
                bool first = true;
                foreach (object item in (IEnumerable)value)
                {
                    if (!first)
                        sb.Append(',');
                    first = false;
                    Write(sb, item);
                }
                sb.Append(']');
            }
            else if (value is float || value is double || value is decimal)
            {
                sb.Append(Convert.ToDouble(value).ToString("R", CultureInfo.InvariantCulture));
            }
            else if (value is IConvertible && IsInteger(value))
            {
                sb.Append(Convert.ToString(value, CultureInfo.InvariantCulture));
            }
            else
            {
                WriteString(sb, value.ToString());
            }
        }

        private static bool IsInteger(object value)
        {
            return value is sbyte || value is byte || value is short || value is ushort || value is int
                || value is uint || value is long || value is ulong;
        }

        private static void WriteString(StringBuilder sb, string s)
        {
            sb.Append('"');
            foreach (char c in s)
            {
                switch (c)
                {
                    case '"': sb.Append("\\\""); break;
                    case '\\': sb.Append("\\\\"); break;
                    case '\b': sb.Append("\\b"); break;
                    case '\f': sb.Append("\\f"); break;
                    case '\n': sb.Append("\\n"); break;
                    case '\r': sb.Append("\\r"); break;
                    case '\t': sb.Append("\\t"); break;
                    default:
                        if (c < ' ')
                            sb.Append("\\u").Append(((int)c).ToString("x4"));
                        else
                            sb.Append(c);
                        break;
                }
            }
            sb.Append('"');
        }

        private sealed class Parser
        {
            private readonly string m_json;
            private int m_pos;

            public Parser(string json)
            {
                m_json = json;
            }

            public bool AtEnd
            {
                get { return m_pos >= m_json.Length; }
            }

            public FormatException Error(string what)
            {
                return new FormatException("JSON: " + what + " at " + m_pos);
            }

            public void SkipWhitespace()
            {
                while (!AtEnd && char.IsWhiteSpace(m_json[m_pos]))
                    ++m_pos;
            }

            public object ParseValue()
            {
                SkipWhitespace();
                if (AtEnd)
                    throw Error("value expected");
                char c = m_json[m_pos];
                switch (c)
                {
                    case '{': return ParseObject();
                    case '[': return ParseArray();
                    case '"': return ParseString();
                    case 't': Expect("true"); return true;
                    case 'f': Expect("false"); return false;
                    case 'n': Expect("null"); return null;
                }
                if (c == '-' || char.IsDigit(c))
                    return ParseNumber();
                throw Error("unexpected character '" + c + "'");
            }

            private void Expect(string word)
            {
                if (string.CompareOrdinal(m_json, m_pos, word, 0, word.Length) != 0)
                    throw Error("'" + word + "' expected");
                m_pos += word.Length;
            }

            private Dictionary<string, object> ParseObject()
            {
                var dict = new Dictionary<string, object>();
                ++m_pos;
                SkipWhitespace();
                if (!AtEnd && m_json[m_pos] == '}')
                {
                    ++m_pos;
                    return dict;
                }
                while (true)
                {
                    SkipWhitespace();
                    if (AtEnd || m_json[m_pos] != '"')
                        throw Error("name expected");
                    string name = ParseString();
                    SkipWhitespace();
                    if (AtEnd || m_json[m_pos] != ':')
                        throw Error("':' expected");
                    ++m_pos;
                    dict[name] = ParseValue();
                    SkipWhitespace();
                    if (AtEnd)
                        throw Error("'}' expected");
                    char c = m_json[m_pos++];
                    if (c == '}')
                        return dict;
                    if (c != ',')
                        throw Error("',' or '}' expected");
                }
            }

            private List<object> ParseArray()
            {
                var list = new List<object>();
                ++m_pos;
                SkipWhitespace();
                if (!AtEnd && m_json[m_pos] == ']')
                {
                    ++m_pos;
                    return list;
                }
                while (true)
                {
                    list.Add(ParseValue());
                    SkipWhitespace();
                    if (AtEnd)
                        throw Error("']' expected");
                    char c = m_json[m_pos++];
                    if (c == ']')
                        return list;
                    if (c != ',')
                        throw Error("',' or ']' expected");
                }
            }

            private string ParseString()
            {
                var sb = new StringBuilder();
                ++m_pos;
                while (true)
                {
                    if (AtEnd)
                        throw Error("unterminated string");
                    char c = m_json[m_pos++];
                    if (c == '"')
                        return sb.ToString();
                    if (c != '\\')
                    {
                        sb.Append(c);
                        continue;
                    }
                    if (AtEnd)
                        throw Error("unterminated string");
                    char e = m_json[m_pos++];
                    switch (e)
                    {
                        case '"': sb.Append('"'); break;
                        case '\\': sb.Append('\\'); break;
                        case '/': sb.Append('/'); break;
                        case 'b': sb.Append('\b'); break;
                        case 'f': sb.Append('\f'); break;
                        case 'n': sb.Append('\n'); break;
                        case 'r': sb.Append('\r'); break;
                        case 't': sb.Append('\t'); break;
                        case 'u':
                            int code;
                            if (m_pos + 4 > m_json.Length
                                || !int.TryParse(m_json.Substring(m_pos, 4), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out code))
                                throw Error("bad \\u escape");
                            sb.Append((char)code);
                            m_pos += 4;
                            break;
                        default:
                            throw Error("bad escape");
                    }
                }
            }

            private object ParseNumber()
            {
                int start = m_pos;
                while (!AtEnd && "+-0123456789.eE".IndexOf(m_json[m_pos]) >= 0)
                    ++m_pos;
                string text = m_json.Substring(start, m_pos - start);
                long l;
                // A number with an exponent, or one too large for a long, becomes a double here.
                // MiniJSON reads any number without a '.' as a long and gives 0 when that parse
                // fails.
                if (text.IndexOfAny(new[] { '.', 'e', 'E' }) < 0
                    && long.TryParse(text, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out l))
                    return l;
                double d;
                if (double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out d))
                    return d;
                throw Error("bad number '" + text + "'");
            }
        }
    }
}
