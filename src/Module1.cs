namespace Obsalin
{
    public static class Module1
    {
        /// <summary>
        /// The code hides its own strings behind this call. They stay hidden: the text is handed back
        /// as it is, with the key left unused.
        /// </summary>
        public static string SERT(string text, int key)
        {
            return text;
        }
    }
}
