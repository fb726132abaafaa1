using System;
using System.Linq;

namespace Obsalin
{
    public static class StringHelper
    {
        /// <summary>
        /// Puts the format (a leading code such as "+62") in place of the initial the phone starts with,
        /// taken from filterInitial (initials separated by commas, spaces or lines), after dropping the
        /// spaces, dashes, dots and brackets. An empty format, or a phone that starts with none of the
        /// initials, is handed back as found.
        /// </summary>
        public static string FormatPhone(string phone, string format, string filterInitial)
        {
            if (string.IsNullOrEmpty(format)) return phone;
            var digits = new string(phone.Where(c => " -.()".IndexOf(c) < 0).ToArray());
            var initial = (filterInitial ?? "").Split(new[] { ',', ';', ' ', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries)
                .OrderByDescending(x => x.Length).FirstOrDefault(x => digits.StartsWith(x));
            return initial == null ? phone : format + digits.Substring(initial.Length);
        }

        public static string Right(string text, int length)
        {
            return text.Length <= length ? text : text.Substring(text.Length - length);
        }

        public static string Left(string text, int length)
        {
            return text.Length <= length ? text : text.Substring(0, length);
        }

        /// <summary>The text between the first start and the next end after it, or "" when either is missing.</summary>
        public static string GetBetween(string text, string start, string end)
        {
            var from = text.IndexOf(start, StringComparison.Ordinal);
            if (from < 0) return "";
            from += start.Length;
            var to = text.IndexOf(end, from, StringComparison.Ordinal);
            return to < 0 ? "" : text.Substring(from, to - from);
        }
    }
}
