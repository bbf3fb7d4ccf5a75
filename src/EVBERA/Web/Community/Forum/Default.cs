/*
 * Builds the forum index as one HTML string from ForumData.Categories, encoding every title and
 * description. When no category has a thread, the page shows only the empty-forum message, with a
 * link to create a category for admins.
 */
using System;
using System.Linq;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using EVBERA.Web.Community.Forum.Resources;

namespace EVBERA.Web.Community.Forum
{
    /// <summary>
    /// The forum index: each category with its threads, their topic and post counts and the
    /// newest post.
    /// </summary>
    public class Default : ForumPage
    {
        protected PlaceHolder _headerHolder;
        protected PlaceHolder forumListHolder;

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Title = ForumResource.ForumTitle;
            var categories = ForumData.Categories();
            // The column header appears only when at least one thread exists; categories that
            // exist but have no threads still count as an empty forum.
            _headerHolder.Visible = categories.Any(c => c.Threads.Count > 0);
            if (!_headerHolder.Visible)
            {
                forumListHolder.Controls.Add(new LiteralControl(Message(ForumResource.EmptyForumMessage) +
                    (IsAdmin ? "<a class=\"button blue\" href=\"NewForum.aspx\">" + Encode(ForumResource.AddThreadCategoryTitle) + "</a>" : "")));
                return;
            }
            var html = new StringBuilder();
            foreach (var category in categories)
            {
                // When some thread exists elsewhere, a category with no threads still renders its
                // title and an empty table.
                html.AppendFormat("<div class=\"forum-category\"><div class=\"forum-category-title\">{0}</div><div class=\"gray-text\">{1}</div><table class=\"forum-table forum-rows\">",
                    Encode(category.Title), Encode(category.Description));
                // The counts come precomputed from the thread query; RecentHtml with true adds the
                // topic link of the thread's newest post, or nothing when the thread has no posts.
                foreach (var thread in category.Threads)
                    html.AppendFormat("<tr class=\"forum-thread\"><td><a class=\"link bold\" href=\"Topics.aspx?f={0}\">{1}</a><div class=\"gray-text\">{2}</div></td><td class=\"forum-count\">{3}</td><td class=\"forum-count\">{4}</td><td class=\"forum-recent\">{5}</td></tr>",
                        thread.ID, Encode(thread.Title), Encode(thread.Description), thread.TopicCount, thread.PostCount, RecentHtml(thread.Recent, true));
                html.Append("</table></div>");
            }
            forumListHolder.Controls.Add(new LiteralControl(html.ToString()));
        }
    }
}
