// Part of the HTML renderer stand-ins (PDFCreatorPilot3Lib + HTML2PDFAddOn, BComLib) and of Redemption's plain-text body:
// the readable text of an HTML page (head/script/style dropped, tags stripped, block tags as line breaks, entities decoded).
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace Stubs
{
    internal static class HtmlText
    {
        public static string ToText(string html)
        {
            html = Regex.Replace(html, @"(?is)<(head|script|style)\b.*?</\1\s*>|<!--.*?-->", "");
            StringBuilder sb = new StringBuilder();
            foreach (string s in Regex.Split(html, @"(?is)(<pre\b.*?</pre\s*>)"))
                sb.Append(s.StartsWith("<pre", StringComparison.OrdinalIgnoreCase) ? "\n" + s + "\n"
                    : Regex.Replace(Regex.Replace(s, @"\s+", " "), @"(?i) *<(br|/?p|/?div|/?tr|/?h\d|li|/?table|/?ul|/?ol)\b[^>]*> *", "\n"));
            string text = WebUtility.HtmlDecode(Regex.Replace(sb.ToString(), "<[^>]*>", ""));
            return Regex.Replace(text.Replace("\r", ""), @"\n{3,}", "\n\n").Trim('\n', ' ');
        }

        public static string FromFile(string path) { return ToText(File.ReadAllText(path)); }
    }
}
