using System.Web;

namespace System
{
    public static class StringExtension
    {
        /// <summary>HTML-encodes the string; null gives an empty string.</summary>
        public static string HtmlEncode(this string str)
        {
            return str == null ? string.Empty : HttpUtility.HtmlEncode(str);
        }
    }
}
