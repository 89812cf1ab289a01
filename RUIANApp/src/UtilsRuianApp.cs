/*
 * Static helpers that read the executing assembly's version and that find or mask the text between
 * two markers.
 */
using System;
using System.Reflection;
using System.Text;



namespace RUIANApp
{
    public class UtilsRuianApp
    {
        // *******************************************************
        public static string GetVersion()
        {
            return String.Format("{0}.{1}.{2}", Assembly.GetExecutingAssembly().GetName().Version.Major, Assembly.GetExecutingAssembly().GetName().Version.Minor, Assembly.GetExecutingAssembly().GetName().Version.Build);
        }
        // *******************************************************
        public static double GetVersion2()
        {
            // Folds the version parts into one number, e.g. 2.3.4 gives 2 + 0.3 + 0.04 = 2.34.
            return Assembly.GetExecutingAssembly().GetName().Version.Major + Assembly.GetExecutingAssembly().GetName().Version.Minor * 0.1 + Assembly.GetExecutingAssembly().GetName().Version.Build * 0.01;
        }
        // *******************************************************
        public static string GetSubString(string strInput, string strStart, string strEnd)
        {
            if (String.IsNullOrEmpty(strInput))
            {
                return String.Empty;
            }
            // Matching is case-insensitive, uses the first start marker, and searches for the end
            // marker after it. E.g. "a[B]c" with "[" and "]" returns "B"; an empty input or a
            // missing marker gives an empty string.
            int pFrom = strInput.IndexOf(strStart, StringComparison.OrdinalIgnoreCase);
            if (pFrom == -1)
            {
                return String.Empty;
            }
            pFrom += strStart.Length;
            int pTo = strInput.IndexOf(strEnd, pFrom, StringComparison.OrdinalIgnoreCase);
            if (pTo == -1)
            {
                return String.Empty;
            }

            return strInput.Substring(pFrom, pTo - pFrom);
        }
        // *******************************************************
        public static string ReplaceSubString(string strInput, string strStart, string strEnd, char cReplaceChar)
        {
            if (String.IsNullOrEmpty(strInput))
            {
                return String.Empty;
            }

            int pFrom = strInput.IndexOf(strStart, StringComparison.OrdinalIgnoreCase);
            if (pFrom == -1)
            {
                return strInput;
            }
            pFrom += strStart.Length;
            // If the end marker is missing, pTo is -1, the loop never runs and the input is
            // returned unchanged.
            int pTo = strInput.IndexOf(strEnd, pFrom, StringComparison.OrdinalIgnoreCase);

            StringBuilder b = new StringBuilder(strInput);

            // Only the characters between the markers are overwritten and the markers stay:
            // "x=abc;" with "x=", ";" and '*' gives "x=***;".
            for (int i = pFrom; i < pTo; i++)
            {
                b[i] = cReplaceChar;
            }
            return b.ToString();
        }
    }
}
