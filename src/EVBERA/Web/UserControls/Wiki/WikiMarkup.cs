/*
 * Turns a page body into HTML in three passes. First [[links]] are rendered and swapped for
 * numbered placeholders. Then the lines become headings, rules or paragraphs, with the inline
 * formats applied to encoded text. Last, the placeholders are put back. The same link syntax
 * yields a body's categories, and the Url helpers build the module's page, category and file
 * addresses.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using EVBERA.Web.UserControls.Wiki.Data;

namespace EVBERA.Web.UserControls.Wiki
{
    /// <summary>
    /// Renders a page body's wiki markup (what the MiniToolbar inserts) to HTML: headings = to ====,
    /// '''bold''', ''italic'', __underlined__, --struck--, &lt;sub&gt;/&lt;sup&gt;, [[links]], ----,
    /// paragraphs and line breaks. Everything else is HTML-encoded text.
    /// </summary>
    public static class WikiMarkup
    {
        public const string WikiFolder = "~/Products/Community/Modules/Wiki/";

        private static readonly Regex Link = new Regex(@"\[\[(.+?)\]\]");
        private static readonly Regex Heading = new Regex(@"^(={1,4})(.+?)\1$");
        private static readonly Regex Rule = new Regex(@"^-{4,}$");
        private static readonly Regex Placeholder = new Regex("\u0001(\\d+)\u0001");
        /// <summary>
        /// HtmlEncode may write an apostrophe as &amp;#39;, so the quote formats match either form.
        /// </summary>
        private const string Quote = "(?:'|&#39;)";

        /// <summary>
        /// Applied in this order: bold's three quotes before italic's two, else '''x''' would
        /// become &lt;i&gt;'x&lt;/i&gt;'. Sub and sup are matched in their encoded form, so only
        /// these two come back as real tags.
        /// </summary>
        private static readonly KeyValuePair<Regex, string>[] Inline =
        {
            Format(Quote + "{3}(.+?)" + Quote + "{3}", "<b>$1</b>"),
            Format(Quote + "{2}(.+?)" + Quote + "{2}", "<i>$1</i>"),
            Format("__(.+?)__", "<u>$1</u>"),
            Format("--(.+?)--", "<s>$1</s>"),
            Format("&lt;(su[bp])&gt;(.*?)&lt;/\\1&gt;", "<$1>$2</$1>"),
        };

        private static KeyValuePair<Regex, string> Format(string pattern, string html)
        {
            return new KeyValuePair<Regex, string>(new Regex(pattern), html);
        }

        public static string ToHtml(string body)
        {
            var links = new List<string>();
            var text = Link.Replace(Normalize(body), m =>
            {
                links.Add(RenderLink(m.Groups[1].Value));
                return "\u0001" + (links.Count - 1) + "\u0001";
            });
            var html = new StringBuilder();
            var paragraph = new List<string>();
            Action flush = () =>
            {
                if (paragraph.Count > 0) html.Append("<p>").Append(string.Join("<br />", paragraph)).Append("</p>");
                paragraph.Clear();
            };
            // Lines are trimmed, so indentation is ignored and a line of spaces counts as blank.
            foreach (var line in text.Split('\n').Select(l => l.Trim()))
            {
                var heading = Heading.Match(line);
                // A non-empty line that is neither a heading nor a rule joins the open paragraph;
                // "a\nb\n\nc" gives <p>a<br />b</p><p>c</p>.
                if (line.Length > 0 && !heading.Success && !Rule.IsMatch(line))
                {
                    paragraph.Add(RenderInline(line));
                    continue;
                }
                // Anything else ends the paragraph. The heading level is the count of equals signs
                // ("==Intro==" gives <h2>), four or more dashes give <hr />, and a blank line adds
                // nothing.
                flush();
                if (heading.Success)
                    html.AppendFormat("<h{0}>{1}</h{0}>", heading.Groups[1].Length, RenderInline(heading.Groups[2].Value.Trim()));
                else if (line.Length > 0)
                    html.Append("<hr />");
            }
            flush();
            return Placeholder.Replace(html.ToString(), m => links[int.Parse(m.Groups[1].Value)]);
        }

        /// <summary>The categories the body declares with [[Category:Name]].</summary>
        public static List<string> Categories(string body)
        {
            // Only [[Category:...]] links count, with the prefix matched in any case and only the
            // part before a | taken; "[[category: News|x]]" gives "News". Duplicates are dropped
            // by exact text.
            return Link.Matches(Normalize(body)).Cast<Match>().Select(m => Target(m.Groups[1].Value, "Category:"))
                .Where(c => !string.IsNullOrEmpty(c)).Distinct().ToList();
        }

        public static string PageUrl(string name)
        {
            return VirtualPathUtility.ToAbsolute(WikiFolder + "Default.aspx") + "?page=" + HttpUtility.UrlEncode(name);
        }

        public static string CategoryUrl(string name)
        {
            return VirtualPathUtility.ToAbsolute(WikiFolder + "Default.aspx") + "?cat=" + HttpUtility.UrlEncode(name);
        }

        /// <summary>The download of a wiki file (the module's handler).</summary>
        public static string FileUrl(string name)
        {
            return VirtualPathUtility.ToAbsolute(WikiFolder + "WikiHandler.ashx") + "?file=" + HttpUtility.UrlEncode(name);
        }

        private static string Normalize(string body)
        {
            return (body ?? string.Empty).Replace("\u0001", "").Replace("\r\n", "\n").Replace('\r', '\n');
        }

        private static string RenderInline(string line)
        {
            var html = HttpUtility.HtmlEncode(line);
            foreach (var format in Inline) html = format.Key.Replace(html, format.Value);
            return html;
        }

        /// <summary>The name after the prefix (e.g. "Image:"), or null for a link without it.</summary>
        private static string Target(string link, string prefix)
        {
            var target = link.Split('|')[0].Trim();
            return target.StartsWith(prefix, StringComparison.OrdinalIgnoreCase) ? target.Substring(prefix.Length).Trim() : null;
        }

        private static string RenderLink(string link)
        {
            // Splits at the first | only, so the display text may hold more bars; without display
            // text, the target is shown.
            var parts = link.Split(new[] { '|' }, 2);
            var target = parts[0].Trim();
            var text = HttpUtility.HtmlEncode(parts.Length > 1 ? parts[1].Trim() : target);
            string name;
            // Prefixes are tried in turn (Category, Image, File), then http, https or ftp
            // addresses; anything else is a page link.
            if ((name = Target(link, "Category:")) != null)
                return string.Format("<a class=\"wikiCategory\" href=\"{0}\">{1}</a>", HttpUtility.HtmlAttributeEncode(CategoryUrl(name)), parts.Length > 1 ? text : HttpUtility.HtmlEncode(name));
            if ((name = Target(link, "Image:")) != null)
                return string.Format("<img class=\"wikiImage\" src=\"{0}\" alt=\"{1}\" />", HttpUtility.HtmlAttributeEncode(FileUrl(name)), HttpUtility.HtmlAttributeEncode(name));
            if ((name = Target(link, "File:")) != null)
                return string.Format("<a class=\"wikiFile\" href=\"{0}\">{1}</a>", HttpUtility.HtmlAttributeEncode(FileUrl(name)), parts.Length > 1 ? text : HttpUtility.HtmlEncode(name));
            if (Regex.IsMatch(target, "^(https?|ftp)://", RegexOptions.IgnoreCase))
                return string.Format("<a class=\"wikiExternal\" href=\"{0}\" target=\"_blank\">{1}</a>", HttpUtility.HtmlAttributeEncode(target), text);
            // A link to a page with no saved version gets the extra "missing" class; each page
            // link costs one existence query.
            return string.Format("<a class=\"{0}\" href=\"{1}\">{2}</a>", Page.Exists(target) ? "wikiLink" : "wikiLink missing",
                HttpUtility.HtmlAttributeEncode(PageUrl(target)), text);
        }
    }
}
