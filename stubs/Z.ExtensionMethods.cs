// Stand-in for the Z.ExtensionMethods package (not served for net48): only the two string
// extensions the program calls.
using System.Linq;

namespace Z.ExtensionMethods
{
    public static class StringExtensions
    {
        public static bool IsNullOrEmpty(this string value)
        {
            return string.IsNullOrEmpty(value);
        }

        /// <summary>Removes every occurrence of each given text.</summary>
        public static string ReplaceByEmpty(this string value, params string[] values)
        {
            return values.Where(x => !string.IsNullOrEmpty(x)).Aggregate(value, (s, x) => s.Replace(x, ""));
        }
    }
}
