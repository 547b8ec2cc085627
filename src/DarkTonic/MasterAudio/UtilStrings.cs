/*
 * String helpers: trimming that maps null or empty to an empty string, and escaping of
 * XML-sensitive characters.
 */
namespace DarkTonic.MasterAudio
{
    public static class UtilStrings
    {
        public static string TrimSpace(string untrimmed)
        {
            if (string.IsNullOrEmpty(untrimmed))
            {
                return string.Empty;
            }
            return untrimmed.Trim();
        }

        public static string ReplaceUnsafeChars(string source)
        {
            // The ampersand goes first so the entities added below are not escaped twice.
            source = source.Replace("&", "&amp;");
            source = source.Replace("'", "&apos;");
            source = source.Replace("\"", "&quot;");
            return source;
        }
    }
}
