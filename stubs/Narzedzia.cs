// Stand-in for the maker's in-house library (namespace Narzedzia): string helpers.
namespace Narzedzia
{
    public static class StringExtensionsNarzedzia
    {
        /// <summary>
        /// At most dl characters of s from position start ("" when start is past the end).
        /// </summary>
        public static string Substr(this string s, int start, int dl)
        {
            if (s == null) return null;
            if (start < 0) start = 0;
            if (start >= s.Length || dl <= 0) return "";
            return s.Substring(start, System.Math.Min(dl, s.Length - start));
        }
    }
}
