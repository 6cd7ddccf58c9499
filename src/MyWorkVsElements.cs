namespace Configurator_E8_1m
{
    class MyWorkVsElements
    {
        /// <summary>
        /// Returns the digits of the text, at most len of them.
        /// </summary>
        public string OnlyDigitsLength(string text, int len)
        {
            string s = "";
            foreach (char c in text)
            {
                if ((c >= '0') && (c <= '9') && (s.Length < len))
                {
                    s += c;
                }
            }
            return s;
        }
    }
}
