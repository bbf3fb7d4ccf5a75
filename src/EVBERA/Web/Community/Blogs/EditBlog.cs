/*
 * Shows and handles the post form. OnLoad loads the post named by blogid, or a new one owned by
 * the current user when blogid is absent, and puts a not-found or refusal message in the container
 * in place of the form when needed. The first request fills the form from the post. A postback
 * without an event target checks the title, saves title, text and parsed tags, and redirects to
 * the post. A cancel postback skips saving and lbCancel_Click sends the user back.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using EVBERA.Blogs.Core.Resources;
using EVBERA.Core;
using EVBERA.Web.Studio.Controls.Common;
using Newtonsoft.Json;

namespace EVBERA.Web.Community.Blogs
{
    /// <summary>
    /// The post form: EditBlog.aspx?blogid=ID edits a post (its author and admins), without a
    /// blogid (AddBlog.aspx) it writes a new one (not outsiders). BlogsManager.SubmitData posts
    /// the form back; that postback saves and opens the post.
    /// </summary>
    public class EditBlog : BlogsBasePage
    {
        protected HiddenField hidBlogID;
        protected HiddenField hdnUserID;
        protected TextBox txtTitle;
        protected Panel pnlHeader;
        protected TextBox txtTags;
        protected LinkButton lbCancel;
        protected PlaceHolder PlaceHolderPreview;
        protected Container mainContainer;
        /// <summary>
        /// Text for the editor: the stored text on the first request and the posted blog_text on
        /// postbacks, so a rejected form keeps what was typed.
        /// </summary>
        protected string _text;

        private BlogPost _post;

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            var user = CoreContext.CurrentUser;
            var id = QueryBlogID;
            // A missing or unparsable blogid gives 0, so a new post starts with the current user
            // as author; otherwise a null result means there is no such post.
            _post = id == 0 ? new BlogPost { Author = user.ID } : BlogPost.Get(id);
            Title = id == 0 ? BlogsResource.NewPostTitle : BlogsResource.EditPostTitle;
            if (_post == null)
            {
                mainContainer.Body = new NotFoundControl();
                return;
            }
            // New posts refuse only outsiders; existing posts need CanEdit, which admits the
            // author and admins.
            if (id == 0 ? user.IsOutsider : !_post.CanEdit(user))
            {
                mainContainer.Body = new LiteralControl("<div class=\"error-message\">" +
                    HttpUtility.HtmlEncode(id == 0 ? BlogsResource.OutsiderAddMessage : BlogsResource.NoEditPermissionMessage) + "</div>");
                return;
            }
            mainContainer.Header.Controls.Add(new LiteralControl(HttpUtility.HtmlEncode(Title)));
            // EscapeHtml writes characters such as < and > as escapes, so a tag name cannot end
            // the script block it is written into.
            ClientScript.RegisterStartupScript(GetType(), "tags", "BlogsManager.tags = " + JsonConvert.SerializeObject(BlogPost.AllTags(),
                new JsonSerializerSettings { StringEscapeHandling = StringEscapeHandling.EscapeHtml }) + ";", true);
            if (!IsPostBack)
            {
                hidBlogID.Value = id.ToString();
                hdnUserID.Value = _post.Author;
                txtTitle.Text = _post.Title;
                _text = _post.Text;
                txtTags.Text = id == 0 ? string.Empty : string.Join(", ", _post.Tags);
                return;
            }
            _text = Request.Form["blog_text"] ?? string.Empty;
            // A postback raised by a control is the cancel; the form posted by SubmitData has no event target.
            if (!string.IsNullOrEmpty(Request.Form["__EVENTTARGET"])) return;
            var title = txtTitle.Text.Trim();
            if (title.Length == 0)
            {
                ClientScript.RegisterStartupScript(GetType(), "titleEmpty", "jq('#postHeader').addClass('requiredFieldError');", true);
                return;
            }
            _post.Title = title;
            _post.Text = _text;
            // ParseTags trims, drops empty entries and case-insensitive repeats, so "a, A,, b"
            // saves as a and b.
            _post.Tags = BlogPost.ParseTags(txtTags.Text);
            _post.Save();
            Response.Redirect(ModulePath + "ViewBlog.aspx?blogid=" + _post.ID);
        }

        protected void lbCancel_Click(object sender, EventArgs e)
        {
            Response.Redirect(_post.ID == 0 ? ModulePath + "Default.aspx" : ModulePath + "ViewBlog.aspx?blogid=" + _post.ID);
        }
    }
}
