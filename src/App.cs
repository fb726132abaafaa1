using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;

namespace Obsalin
{
    public static class App
    {
        /// <summary>The codes (selectors and scripts) each tool reads, by tool and name; held in memory.</summary>
        static readonly Dictionary<string, string> ListKode = new Dictionary<string, string>();

        /// <summary>Every open form whose texts follow the current language.</summary>
        public static List<Form> TranslateForms { get; } = new List<Form>();

        /// <summary>Stores a code under its name for the tool; codeType tells what kind of code it is.</summary>
        public static void IsiListKode(int toolId, int codeType, string name, string code)
        {
            ListKode[toolId + "/" + name] = code;
        }

        /// <summary>The tool's code of that name, or "" when none is stored.</summary>
        public static string ProsesCode(int toolId, string name)
        {
            return ListKode.TryGetValue(toolId + "/" + name, out var code) ? code : "";
        }

        public static void Debug(string message, string where)
        {
            Trace.WriteLine($"[{where}] {message}");
        }
    }
}
