// Stand-in for I2 Localization's ScriptLocalization: a term's text in the current language, or the
// term itself when no source has it.
namespace I2.Loc
{
    public static class ScriptLocalization
    {
        public static string Get(string term, bool fixForRTL = false)
        {
            string translation;
            if (LocalizationManager.TryGetTermTranslation(term, out translation, fixForRTL))
                return translation;
            return term;
        }
    }
}
