/*
 * Collects script text registered during a request and writes it all out in one script block.
 */
using System.Collections.Generic;
using System.Web;
using System.Web.UI;

namespace EVBERA.Web.Studio.Controls.Common
{
    /// <summary>
    /// Writes the script text registered during the request in one script block.
    /// </summary>
    public class InlineScript : Control
    {
        private const string ItemsKey = "EVBERA.InlineScript";

        public static void Register(string script)
        {
            // The list lives in HttpContext.Items, so it belongs to the current request and is
            // created on first use.
            var items = HttpContext.Current.Items;
            var scripts = items[ItemsKey] as List<string>;
            if (scripts == null) items[ItemsKey] = scripts = new List<string>();
            scripts.Add(script);
        }

        protected override void Render(HtmlTextWriter writer)
        {
            var scripts = Context.Items[ItemsKey] as List<string>;
            // Nothing is written when no script was registered; otherwise the scripts come out in
            // registration order.
            if (scripts == null || scripts.Count == 0) return;
            writer.Write("<script type=\"text/javascript\">\n");
            foreach (var script in scripts) writer.Write(script + "\n");
            writer.Write("</script>");
        }
    }
}
