using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;

namespace EVBERA.Web.Tests
{
    /// <summary>
    /// A browser session against the running site (EVBERA_TEST_URL, default http://127.0.0.1:8090):
    /// signs in through the sign-in stand-in, follows redirects, posts forms back.
    /// </summary>
    public class Site
    {
        public static readonly string BaseUrl = (Environment.GetEnvironmentVariable("EVBERA_TEST_URL") ?? "http://127.0.0.1:8090").TrimEnd('/');

        private readonly HttpClient _client;

        /// <summary>The last response's final URL and status.</summary>
        public Uri Url { get; private set; }
        public HttpStatusCode Status { get; private set; }
        /// <summary>The charset the last response declared (null when none).</summary>
        public string Charset { get; private set; }

        public Site(string userId = null, bool followRedirects = true)
        {
            _client = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer(), AllowAutoRedirect = followRedirects });
            if (userId != null) Get("/Auth.aspx?user=" + userId + "&ReturnUrl=%2fAuth.aspx");
        }

        public string Get(string path)
        {
            return Send(new HttpRequestMessage(HttpMethod.Get, BaseUrl + path));
        }

        public string Post(string path, IEnumerable<KeyValuePair<string, string>> fields)
        {
            return Send(new HttpRequestMessage(HttpMethod.Post, BaseUrl + path) { Content = new FormUrlEncodedContent(fields) });
        }

        public string Post(string path, HttpContent content)
        {
            return Send(new HttpRequestMessage(HttpMethod.Post, BaseUrl + path) { Content = content });
        }

        private string Send(HttpRequestMessage request)
        {
            using (var response = _client.SendAsync(request).Result)
            {
                Url = response.RequestMessage.RequestUri;
                Status = response.StatusCode;
                Charset = response.Content.Headers.ContentType?.CharSet;
                return response.Content.ReadAsStringAsync().Result;
            }
        }

        /// <summary>
        /// Posts the page's form back as a browser would: every input of the page (hidden fields,
        /// text boxes, checked boxes) with the given fields over them; eventTarget raises a
        /// control's postback event, a button name in fields raises its click. The values are
        /// encoded in the charset the last page declared (windows-1252 when none, as browsers do).
        /// </summary>
        public string PostBack(string path, string html, IDictionary<string, string> fields, string eventTarget = null)
        {
            var values = FormValues(html);
            if (eventTarget != null)
            {
                values["__EVENTTARGET"] = eventTarget;
                values["__EVENTARGUMENT"] = "";
            }
            foreach (var field in fields) values[field.Key] = field.Value;
            var encoding = Encoding.GetEncoding(Charset ?? "windows-1252");
            var content = new StringContent(string.Join("&", values.Select(v => HttpUtility.UrlEncode(v.Key, encoding) + "=" + HttpUtility.UrlEncode(v.Value, encoding))));
            content.Headers.ContentType = new MediaTypeHeaderValue("application/x-www-form-urlencoded");
            return Post(path, content);
        }

        /// <summary>The names and values of a page's inputs, textareas and selected options (submit buttons left out).</summary>
        public static Dictionary<string, string> FormValues(string html)
        {
            var values = new Dictionary<string, string>();
            foreach (Match input in Regex.Matches(html, "<input\\b(?:[^>\"']|\"[^\"]*\"|'[^']*')*>", RegexOptions.IgnoreCase))
            {
                var tag = input.Value;
                var name = Attribute(tag, "name");
                var type = (Attribute(tag, "type") ?? "text").ToLowerInvariant();
                if (name == null || type == "submit" || type == "button" || type == "image" || type == "file") continue;
                if ((type == "checkbox" || type == "radio") && !Regex.IsMatch(tag, "\\bchecked\\b", RegexOptions.IgnoreCase)) continue;
                values[name] = HttpUtility.HtmlDecode(Attribute(tag, "value") ?? (type == "checkbox" ? "on" : ""));
            }
            foreach (Match area in Regex.Matches(html, "<textarea\\b([^>]*)>(.*?)</textarea>", RegexOptions.IgnoreCase | RegexOptions.Singleline))
            {
                var name = Attribute(area.Groups[1].Value, "name");
                if (name != null) values[name] = HttpUtility.HtmlDecode(area.Groups[2].Value.TrimStart('\r', '\n'));
            }
            foreach (Match select in Regex.Matches(html, "<select\\b([^>]*)>(.*?)</select>", RegexOptions.IgnoreCase | RegexOptions.Singleline))
            {
                var name = Attribute(select.Groups[1].Value, "name");
                if (name == null) continue;
                var options = Regex.Matches(select.Groups[2].Value, "<option\\b(?:[^>\"']|\"[^\"]*\")*>", RegexOptions.IgnoreCase).Cast<Match>().Select(m => m.Value).ToList();
                var chosen = options.FirstOrDefault(o => Regex.IsMatch(o, "\\bselected\\b", RegexOptions.IgnoreCase)) ?? options.FirstOrDefault();
                if (chosen != null) values[name] = HttpUtility.HtmlDecode(Attribute(chosen, "value") ?? "");
            }
            return values;
        }

        /// <summary>The full name of the first input (or other element) whose name ends with the given id.</summary>
        public static string NameEndingWith(string html, string id)
        {
            var match = Regex.Match(html, "name=\"([^\"]*" + Regex.Escape(id) + ")\"");
            if (!match.Success) throw new InvalidOperationException("no field named *" + id);
            return match.Groups[1].Value;
        }

        public static string Attribute(string tag, string name)
        {
            var match = Regex.Match(tag, "\\b" + name + "\\s*=\\s*(\"([^\"]*)\"|'([^']*)')", RegexOptions.IgnoreCase);
            return match.Success ? (match.Groups[2].Success ? match.Groups[2].Value : match.Groups[3].Value) : null;
        }
    }
}
