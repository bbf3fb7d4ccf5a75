using System;
using System.Web.UI;
using EVBERA.Web.Studio;

namespace EVBERA.Web.Community.Blogs
{
    /// <summary>
    /// Base of the blogs pages: adds the module's style sheet and script to the page head.
    /// </summary>
    public class BlogsBasePage : MainPage
    {
        protected const string ModulePath = "~/Products/Community/Modules/Blogs/";

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            Header.Controls.Add(new LiteralControl(string.Format(
                "\n<link rel=\"stylesheet\" type=\"text/css\" href=\"{0}\" />\n<script type=\"text/javascript\" src=\"{1}\"></script>\n",
                ResolveUrl(ModulePath + "css/blogs.css"), ResolveUrl(ModulePath + "js/blogs.js"))));
        }

        /// <summary>The blogid of the query, or 0.</summary>
        protected long QueryBlogID
        {
            get
            {
                long id;
                return long.TryParse(Request.QueryString["blogid"], out id) ? id : 0;
            }
        }
    }
}
