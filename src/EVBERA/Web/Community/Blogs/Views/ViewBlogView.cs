using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using EVBERA.Core;

namespace EVBERA.Web.Community.Blogs.Views
{
    /// <summary>
    /// The post itself: title, author, date, text and tags; for its author and admins an edit
    /// link and a delete button (delete returns to the list).
    /// </summary>
    public class ViewBlogView : UserControl
    {
        protected const string ModulePath = "~/Products/Community/Modules/Blogs/";

        protected LinkButton lbDelete;

        public BlogPost Post { get; set; }

        protected bool CanEdit
        {
            get { return Post != null && Post.CanEdit(CoreContext.CurrentUser); }
        }

        protected string AuthorName
        {
            get { return CoreContext.GetUserName(Post.Author); }
        }

        protected void lbDelete_Click(object sender, EventArgs e)
        {
            if (!CanEdit) return;
            Post.Delete();
            Response.Redirect(ModulePath + "Default.aspx");
        }
    }
}
