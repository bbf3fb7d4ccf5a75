/*
 * Counts, stores, deletes and lists the comments of one object id, and gives signed-in
 * non-outsiders a post-back form. The form is built in OnInit, so the button's Click is raised on
 * post-back. The click stores the comment, notifies the followers and redirects to the same URL.
 * Render then reads the comments fresh from the table and writes them above the form.
 */
using System;
using System.Globalization;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using EVBERA.Core;
using EVBERA.Web.Community.Product;
using EVBERA.Web.Community.Resources;

namespace EVBERA.Web.Studio.UserControls.Common.Comments
{
    /// <summary>
    /// The comments of one object (ObjectID, set by the page): listed oldest first, with a form
    /// to add one for non-outsiders, posted back and handled here. A new comment notifies the
    /// object's followers.
    /// </summary>
    public class CommentsList : CompositeControl
    {
        private TextBox _text;
        private Label _error;

        public string ObjectID { get; set; }

        /// <summary>The page the notice links to (default: the current page).</summary>
        public string ObjectUrl { get; set; }

        /// <summary>The object's title, for the notice's subject.</summary>
        public string ObjectTitle { get; set; }

        public static int Count(string objectId)
        {
            return Convert.ToInt32(Db.Scalar("SELECT COUNT(*) FROM comments WHERE object_id = ?", objectId));
        }

        public static void Add(string objectId, string authorId, string text)
        {
            // Created is written in the sortable "s" pattern, so ordering by this text column in
            // Render sorts by time.
            Db.Insert("INSERT INTO comments (object_id, author, text, created) VALUES (?, ?, ?, ?)",
                objectId, authorId, text, DateTime.Now.ToString("s", CultureInfo.InvariantCulture));
        }

        /// <summary>Deletes the object's comments, with the object.</summary>
        public static void Delete(string objectId)
        {
            Db.Execute("DELETE FROM comments WHERE object_id = ?", objectId);
        }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            // Builds the form before post-back data is loaded, so the text box gets its posted
            // value and the button's Click is raised.
            EnsureChildControls();
        }

        protected override void CreateChildControls()
        {
            // Clearing first keeps a repeated call from adding the form twice.
            Controls.Clear();
            var user = CoreContext.CurrentUser;
            // No form for signed-out users and outsiders: _text stays null, which Render checks
            // before drawing it.
            if (user == null || user.IsOutsider) return;
            _text = new TextBox { ID = "commentText", TextMode = TextBoxMode.MultiLine, Rows = 4, CssClass = "comment-text" };
            _error = new Label { ID = "commentError", CssClass = "error-message", Visible = false };
            var add = new Button { ID = "addComment", Text = CommunityResource.AddComment, CssClass = "button blue" };
            add.Click += AddComment_Click;
            Controls.Add(_text);
            Controls.Add(_error);
            Controls.Add(add);
        }

        private void AddComment_Click(object sender, EventArgs e)
        {
            // Text that is only whitespace counts as empty: it shows the error and stores nothing.
            var text = (_text.Text ?? string.Empty).Trim();
            if (text.Length == 0)
            {
                _error.Text = CommunityResource.EmptyCommentError;
                _error.Visible = true;
                return;
            }
            var user = CoreContext.CurrentUser;
            Add(ObjectID, user.ID, text);
            var url = ObjectUrl ?? Page.Request.RawUrl;
            Subscriptions.Notify(ObjectID, user.ID, string.Format(CommunityResource.CommentNoticeSubject, ObjectTitle), text, url);
            // Redirecting back as a GET drops the posted form, so a reload doesn't post the
            // comment again; true ends the response here.
            Page.Response.Redirect(Page.Request.RawUrl, true);
        }

        protected override void Render(HtmlTextWriter writer)
        {
            // Ordering by created and then id keeps comments saved in the same second in the order
            // they were inserted.
            var comments = Db.Table("SELECT author, text, created FROM comments WHERE object_id = ? ORDER BY created, id", ObjectID);
            writer.Write("<div class=\"comments\" id=\"{0}\"><h3>{1} ({2})</h3>", ClientID, HttpUtility.HtmlEncode(CommunityResource.Comments), comments.Rows.Count);
            foreach (System.Data.DataRow row in comments.Rows)
            {
                // Name, date and text are HTML-encoded before newlines become <br />, so only the
                // breaks are markup. The date is parsed invariantly and shown in the current
                // culture's short "g" form.
                writer.Write("<div class=\"comment\"><div class=\"comment-head\"><span class=\"author\">{0}</span> <span class=\"date gray-text\">{1}</span></div><div class=\"comment-body\">{2}</div></div>",
                    HttpUtility.HtmlEncode(CoreContext.GetUserName((string)row["author"])),
                    HttpUtility.HtmlEncode(DateTime.Parse((string)row["created"], CultureInfo.InvariantCulture).ToString("g")),
                    HttpUtility.HtmlEncode((string)row["text"]).Replace("\n", "<br />"));
            }
            if (_text != null)
            {
                writer.Write("<div class=\"comment-form\">");
                _text.RenderControl(writer);
                writer.Write("<div>");
                _error.RenderControl(writer);
                writer.Write("</div>");
                // Controls[2] is the add button, third in the order CreateChildControls adds the
                // controls.
                Controls[2].RenderControl(writer);
                writer.Write("</div>");
            }
            writer.Write("</div>");
        }
    }
}
