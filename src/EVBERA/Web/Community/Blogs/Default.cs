using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Web;
using EVBERA.Blogs.Core.Resources;

namespace EVBERA.Web.Community.Blogs
{
    /// <summary>
    /// The list of posts, newest first; ?tag=T lists only the posts with that tag.
    /// </summary>
    public class Default : BlogsBasePage
    {
        private const int ExcerptLength = 300;

        protected string Tag;
        protected List<BlogPost> Posts;

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Tag = Request.QueryString["tag"];
            Posts = BlogPost.List(Tag);
            Title = BlogsResource.BlogsTitle;
        }

        protected string ViewUrl(BlogPost post)
        {
            return ResolveUrl(ModulePath + "ViewBlog.aspx?blogid=" + post.ID);
        }

        /// <summary>The start of the post's text as plain text, encoded.</summary>
        protected static string Excerpt(BlogPost post)
        {
            var text = HttpUtility.HtmlDecode(Regex.Replace(Regex.Replace(post.Text, "<[^>]*>", " "), "\\s+", " ")).Trim();
            if (text.Length > ExcerptLength) text = text.Substring(0, ExcerptLength) + "...";
            return HttpUtility.HtmlEncode(text);
        }
    }
}
