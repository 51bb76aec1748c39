// Stand-in for I2 Localization's LocalizationManager: looks terms up in the language sources, in
// the current language. When no source is loaded it loads the one the program ships,
// Localization.csv beside the program (see LanguageSource for its form).
using System;
using System.Collections.Generic;
using System.IO;

namespace I2.Loc
{
    public static class LocalizationManager
    {
        public const string ShippedSourceFile = "Localization.csv";

        private static readonly List<LanguageSource> s_sources = new List<LanguageSource>();
        private static string s_currentLanguage;

        public static List<LanguageSource> Sources
        {
            get { return s_sources; }
        }

        /// <summary>
        /// Names of further sources to load by name; the shipped source is the only one here.
        /// </summary>
        public static string[] GlobalSources = new string[0];

        /// <summary>
        /// The first language of the sources until another is set; setting a language no source
        /// has is ignored.
        /// </summary>
        public static string CurrentLanguage
        {
            get
            {
                LoadShippedSource();
                if (s_currentLanguage == null || !GetAllLanguages().Contains(s_currentLanguage))
                {
                    List<string> languages = GetAllLanguages();
                    return languages.Count > 0 ? languages[0] : string.Empty;
                }
                return s_currentLanguage;
            }
            set
            {
                if (GetAllLanguages().Contains(value))
                    s_currentLanguage = value;
            }
        }

        public static List<string> GetAllLanguages()
        {
            LoadShippedSource();
            var languages = new List<string>();
            foreach (LanguageSource source in s_sources)
            {
                foreach (string language in source.Languages)
                {
                    if (!languages.Contains(language))
                        languages.Add(language);
                }
            }
            return languages;
        }

        /// <summary>
        /// There are no right-to-left languages in the sources, so fixForRTL changes nothing.
        /// </summary>
        public static bool TryGetTermTranslation(string term, out string translation, bool fixForRTL = false)
        {
            string language = CurrentLanguage;
            foreach (LanguageSource source in s_sources)
            {
                if (source.TryGetTermTranslation(term, language, out translation))
                    return true;
            }
            translation = null;
            return false;
        }

        private static void LoadShippedSource()
        {
            if (s_sources.Count > 0)
                return;
            string path = Path.Combine(AppContext.BaseDirectory, ShippedSourceFile);
            if (File.Exists(path))
                s_sources.Add(LanguageSource.Load(path));
        }
    }
}
