// Stand-in for I2 Localization's LanguageSource: a table of terms and their text in each language,
// read from a CSV file whose first row is "Key" followed by the language names, and whose other
// rows are a term followed by its text in each of those languages.
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace I2.Loc
{
    public class LanguageSource
    {
        private readonly List<string> m_languages = new List<string>();
        private readonly Dictionary<string, string[]> m_terms = new Dictionary<string, string[]>();

        public List<string> Languages
        {
            get { return m_languages; }
        }

        public static LanguageSource Load(string path)
        {
            var source = new LanguageSource();
            List<List<string>> rows = ReadCsv(File.ReadAllText(path, Encoding.UTF8));
            if (rows.Count == 0)
                return source;
            // Every column after the first is taken as a language here. A CSV exported by I2
            // Localization also has Type and Desc columns before the languages, and this stub
            // would list those as languages too.
            source.m_languages.AddRange(rows[0].GetRange(1, rows[0].Count - 1));
            for (int i = 1; i < rows.Count; ++i)
            {
                List<string> row = rows[i];
                if (row.Count == 0 || string.IsNullOrEmpty(row[0]))
                    continue;
                var texts = new string[source.m_languages.Count];
                for (int l = 0; l < texts.Length && l + 1 < row.Count; ++l)
                    texts[l] = row[l + 1];
                source.m_terms[row[0]] = texts;
            }
            return source;
        }

        public bool TryGetTermTranslation(string term, string language, out string translation)
        {
            translation = null;
            string[] texts;
            int l = m_languages.IndexOf(language);
            if (term == null || l < 0 || !m_terms.TryGetValue(term, out texts))
                return false;
            translation = texts[l];
            return translation != null;
        }

        /// <summary>
        /// Fields are separated by commas; a field in double quotes may hold commas, line breaks
        /// and doubled quotes.
        /// </summary>
        private static List<List<string>> ReadCsv(string text)
        {
            var rows = new List<List<string>>();
            var row = new List<string>();
            var field = new StringBuilder();
            bool quoted = false;
            for (int i = 0; i < text.Length; ++i)
            {
                char c = text[i];
                if (quoted)
                {
                    if (c != '"')
                        field.Append(c);
                    else if (i + 1 < text.Length && text[i + 1] == '"')
                        field.Append(text[++i]);
                    else
                        quoted = false;
                }
                else if (c == '"')
                {
                    quoted = true;
                }
                else if (c == ',')
                {
                    row.Add(field.ToString());
                    field.Length = 0;
                }
                else if (c == '\n' || c == '\r')
                {
                    if (c == '\r' && i + 1 < text.Length && text[i + 1] == '\n')
                        ++i;
                    row.Add(field.ToString());
                    field.Length = 0;
                    rows.Add(row);
                    row = new List<string>();
                }
                else
                {
                    field.Append(c);
                }
            }
            if (field.Length > 0 || row.Count > 0)
            {
                row.Add(field.ToString());
                rows.Add(row);
            }
            return rows;
        }
    }
}
