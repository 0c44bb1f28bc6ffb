// Stand-in for WMI: reads the WQL that BravaRex.Common sends, of the form
//   SELECT columns FROM class [WITHIN seconds] [WHERE property = value [OR property = value]...]
// where a value is a quoted string ('...', with \' and \\) or a bare number.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace System.Management
{
    /// <summary>
    /// Reads a WQL string in two passes: Tokenize splits it into words, single characters and
    /// quoted strings, and Parse walks those tokens in a fixed order (SELECT, the columns up to
    /// FROM, the class name, an optional WITHIN number, then optional WHERE conditions); Matches
    /// then tests a row against the stored property and value pairs. Only = conditions joined by OR
    /// are read here, so a query using AND or any other operator throws ManagementException,
    /// although WMI's own WQL accepts them.
    /// </summary>
    internal class WqlQuery
    {
        private readonly List<KeyValuePair<string, string>> conditions = new List<KeyValuePair<string, string>>();

        private struct Token
        {
            public string Text;
            public bool Quoted;

            public bool Is(string word)
            {
                return !Quoted && string.Equals(Text, word, StringComparison.OrdinalIgnoreCase);
            }
        }

        private WqlQuery()
        {
        }

        public string ClassName { get; private set; }

        /// <summary>The selected columns, or null for *.</summary>
        public List<string> Columns { get; private set; }

        /// <summary>The polling interval of an event query, or null where the query has none.</summary>
        public double? Within { get; private set; }

        public static WqlQuery Parse(string text)
        {
            var tokens = Tokenize(text);
            var query = new WqlQuery();
            int position = 0;
            Func<Token> next = () =>
            {
                if (position >= tokens.Count)
                {
                    throw new ManagementException("Invalid query: " + text);
                }

                return tokens[position++];
            };
            Action<string> expect = word =>
            {
                if (!next().Is(word))
                {
                    throw new ManagementException("Invalid query: " + text);
                }
            };

            expect("SELECT");
            var columns = new List<string>();
            for (Token token = next(); !token.Is("FROM"); token = next())
            {
                if (!token.Is(","))
                {
                    columns.Add(token.Text);
                }
            }

            query.Columns = columns.Contains("*") ? null : columns;
            query.ClassName = next().Text;
            if (position < tokens.Count && tokens[position].Is("WITHIN"))
            {
                position++;
                query.Within = double.Parse(next().Text, CultureInfo.InvariantCulture);
            }

            if (position < tokens.Count)
            {
                expect("WHERE");
                Action addCondition = () =>
                {
                    string property = next().Text;
                    expect("=");
                    query.conditions.Add(new KeyValuePair<string, string>(property, next().Text));
                };
                addCondition();
                while (position < tokens.Count)
                {
                    expect("OR");
                    addCondition();
                }
            }

            return query;
        }

        /// <summary>
        /// True when the row meets any condition, or when there are none. Values compare as text,
        /// without regard to case, so '1234' and 1234 both match the number 1234.
        /// </summary>
        public bool Matches(ManagementBaseObject row)
        {
            return conditions.Count == 0 || conditions.Any(condition =>
            {
                if (!row.HasProperty(condition.Key))
                {
                    throw new ManagementException("Invalid query: no property " + condition.Key);
                }

                return string.Equals(Convert.ToString(row[condition.Key], CultureInfo.InvariantCulture), condition.Value,
                    StringComparison.OrdinalIgnoreCase);
            });
        }

        private static List<Token> Tokenize(string text)
        {
            var tokens = new List<Token>();
            for (int i = 0; i < text.Length;)
            {
                char c = text[i];
                if (char.IsWhiteSpace(c))
                {
                    i++;
                }
                else if (c == '\'' || c == '"')
                {
                    var value = new StringBuilder();
                    for (i++; i < text.Length && text[i] != c; i++)
                    {
                        if (text[i] == '\\' && i + 1 < text.Length)
                        {
                            i++;
                        }

                        value.Append(text[i]);
                    }

                    if (i++ >= text.Length)
                    {
                        throw new ManagementException("Invalid query: unterminated string in " + text);
                    }

                    tokens.Add(new Token { Text = value.ToString(), Quoted = true });
                }
                else if (char.IsLetterOrDigit(c) || c == '_' || c == '.')
                {
                    int start = i;
                    while (i < text.Length && (char.IsLetterOrDigit(text[i]) || text[i] == '_' || text[i] == '.'))
                    {
                        i++;
                    }

                    tokens.Add(new Token { Text = text.Substring(start, i - start) });
                }
                else
                {
                    tokens.Add(new Token { Text = c.ToString() });
                    i++;
                }
            }

            return tokens;
        }
    }
}
