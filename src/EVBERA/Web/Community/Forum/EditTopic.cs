/*
 * Builds the topic edit form in code on every request, in OnInit, so the text boxes and buttons
 * exist before ASP.NET loads posted values and raises click events. With view state off, this is
 * what lets Save_Click and Delete_Click fire and read the typed text. When the topic is missing,
 * or the user is neither its author nor an admin, a message takes the place of the form and no
 * buttons exist. Saving writes the title and the first post and returns to the topic; deleting
 * returns to the topic's thread.
 */
using System;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using EVBERA.Core;
using EVBERA.Web.Community.Forum.Resources;
using EVBERA.Web.Studio.Controls.Common;

namespace EVBERA.Web.Community.Forum
{
    /// <summary>
    /// Changes a topic's title and first post, or deletes the topic with its posts
    /// (EditTopic.aspx?t=ID), for the topic's author and admins. View state is off: the form is
    /// built on every request.
    /// </summary>
    public class EditTopic : ForumPage
    {
        protected PlaceHolder topicEditorHolder;

        /// <summary>
        /// Loaded in OnInit and read by both click handlers; those handlers can only run when the
        /// form was built, so the topic is not null there.
        /// </summary>
        private ForumTopic _topic;
        private TextBox _title;
        private TextBox _text;
        private Label _error;

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            Title = ForumResource.EditTopic;
            _topic = ForumData.GetTopic(QueryID("t"));
            if (_topic == null)
            {
                topicEditorHolder.Controls.Add(new NotFoundControl());
                return;
            }
            var user = CoreContext.CurrentUser;
            if (!user.IsAdmin && user.ID != _topic.Author)
            {
                topicEditorHolder.Controls.Add(new LiteralControl(Message(ForumResource.AccessDeniedMessage)));
                return;
            }
            // Posts come ordered by id, so the first one is the opening post that UpdateTopic
            // changes; a topic without posts gets an empty box.
            var first = ForumData.Posts(_topic.ID).FirstOrDefault();
            _title = new TextBox { ID = "title", Text = _topic.Title, CssClass = "textEdit forum-field" };
            _text = new TextBox { ID = "text", Text = first == null ? "" : first.Text, TextMode = TextBoxMode.MultiLine, Rows = 10, CssClass = "forum-field" };
            _error = new Label { ID = "error", CssClass = "error-message", Visible = false };
            var save = new Button { ID = "save", Text = ForumResource.SaveButton, CssClass = "button blue" };
            var delete = new Button { ID = "delete", Text = ForumResource.DeleteButton, CssClass = "button",
                OnClientClick = "return confirm('" + ForumResource.DeleteTopicConfirm.Replace("'", "\\'") + "');" };
            save.Click += Save_Click;
            delete.Click += Delete_Click;
            topicEditorHolder.Controls.Add(new LiteralControl("<div class=\"containerHeaderBlock\">" + Encode(ForumResource.EditTopic) + "</div><div class=\"headerPanelSmall\"><b>" + Encode(ForumResource.Subject) + ":</b></div>"));
            topicEditorHolder.Controls.Add(_title);
            topicEditorHolder.Controls.Add(new LiteralControl("<div class=\"headerPanelSmall\"><b>" + Encode(ForumResource.Text) + ":</b></div>"));
            topicEditorHolder.Controls.Add(_text);
            topicEditorHolder.Controls.Add(_error);
            topicEditorHolder.Controls.Add(new LiteralControl("<div class=\"big-button-container\">"));
            topicEditorHolder.Controls.Add(save);
            topicEditorHolder.Controls.Add(new LiteralControl(" <a class=\"button gray\" href=\"Posts.aspx?t=" + _topic.ID + "\">" + Encode(ForumResource.CancelButton) + "</a> "));
            topicEditorHolder.Controls.Add(delete);
            topicEditorHolder.Controls.Add(new LiteralControl("</div>"));
        }

        private void Save_Click(object sender, EventArgs e)
        {
            var title = _title.Text.Trim();
            if (title == "")
            {
                _error.Text = ForumResource.EmptySubjectMessage;
                _error.Visible = true;
                return;
            }
            // UpdateTopic leaves the post untouched, edited time included, when the trimmed text
            // equals the stored text.
            ForumData.UpdateTopic(_topic.ID, title, _text.Text.Trim());
            Response.Redirect("Posts.aspx?t=" + _topic.ID, true);
        }

        private void Delete_Click(object sender, EventArgs e)
        {
            ForumData.DeleteTopic(_topic.ID);
            // ThreadID comes from the topic loaded before the deletion, so the redirect still
            // knows which thread to open.
            Response.Redirect("Topics.aspx?f=" + _topic.ThreadID, true);
        }
    }
}
