/*
 * Builds and handles the form for starting a topic in a thread or replying to a topic. OnInit
 * resolves the target from the query string, stores it in _thread or _topic, and adds the fields.
 * Post_Click later validates the posted text, writes through ForumData, mails the followers of the
 * thread or topic through Subscriptions.Notify, and redirects to the topic. Outsiders and unknown
 * ids get a message and no form, so there is no click to handle.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using EVBERA.Core;
using EVBERA.Web.Community.Forum.Resources;
using EVBERA.Web.Community.Product;
using EVBERA.Web.Studio.Controls.Common;

namespace EVBERA.Web.Community.Forum
{
    /// <summary>
    /// A new topic in a thread (NewPost.aspx?f=ID: subject and text) or a reply to a topic
    /// (NewPost.aspx?t=ID: text). The form is built on every request and posted back; a saved
    /// post notifies the followers of the thread or topic.
    /// </summary>
    public class NewPost : ForumPage
    {
        protected PlaceHolder _newPostHolder;

        /// <summary>
        /// At most one of _thread and _topic is set; OnInit stops before building the form if both
        /// are null.
        /// </summary>
        private ForumThread _thread;
        private ForumTopic _topic;
        /// <summary>
        /// Created only for a new topic. It stays null for a reply, which Post_Click uses to skip
        /// the subject check.
        /// </summary>
        private TextBox _subject;
        private TextBox _text;
        private Label _error;

        /// <summary>
        /// The form is built in OnInit so the Post button exists before the postback raises its
        /// Click.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            Title = ForumResource.NewPostTitle;
            if (CommunitySecurity.IsOutsider())
            {
                _newPostHolder.Controls.Add(new LiteralControl(Message(ForumResource.AccessDeniedMessage)));
                return;
            }
            // t wins over f: a found topic means a reply, and the thread is not loaded. If t names
            // no topic but f is present, the page falls back to a new topic in that thread.
            _topic = Request.QueryString["t"] != null ? ForumData.GetTopic(QueryID("t")) : null;
            _thread = _topic == null && Request.QueryString["f"] != null ? ForumData.GetThread(QueryID("f")) : null;
            if (_topic == null && _thread == null)
            {
                _newPostHolder.Controls.Add(new NotFoundControl());
                return;
            }
            _newPostHolder.Controls.Add(new LiteralControl("<div class=\"containerHeaderBlock\">" + Encode(_topic != null
                ? string.Format(ForumResource.ReplyToTitle, _topic.Title) : string.Format(ForumResource.NewTopicInTitle, _thread.Title)) + "</div>"));
            if (_thread != null)
            {
                _subject = new TextBox { ID = "subject", CssClass = "textEdit forum-field" };
                _newPostHolder.Controls.Add(new LiteralControl("<div class=\"headerPanelSmall\"><b>" + Encode(ForumResource.Subject) + ":</b></div>"));
                _newPostHolder.Controls.Add(_subject);
            }
            _text = new TextBox { ID = "text", TextMode = TextBoxMode.MultiLine, Rows = 10, CssClass = "forum-field" };
            _error = new Label { ID = "error", CssClass = "error-message", Visible = false };
            var post = new Button { ID = "post", Text = ForumResource.PostButton, CssClass = "button blue" };
            post.Click += Post_Click;
            _newPostHolder.Controls.Add(new LiteralControl("<div class=\"headerPanelSmall\"><b>" + Encode(ForumResource.Text) + ":</b></div>"));
            _newPostHolder.Controls.Add(_text);
            _newPostHolder.Controls.Add(_error);
            _newPostHolder.Controls.Add(new LiteralControl("<div class=\"big-button-container\">"));
            _newPostHolder.Controls.Add(post);
            _newPostHolder.Controls.Add(new LiteralControl("</div>"));
        }

        private void Post_Click(object sender, EventArgs e)
        {
            // For a reply, subject is null, and comparing null with an empty string is false, so
            // only the text is checked.
            var subject = _subject == null ? null : _subject.Text.Trim();
            var text = _text.Text.Trim();
            if (subject == "" || text == "")
            {
                // When both fields are empty, the subject message is the one shown.
                _error.Text = subject == "" ? ForumResource.EmptySubjectMessage : ForumResource.EmptyTextMessage;
                _error.Visible = true;
                return;
            }
            var user = CoreContext.CurrentUser;
            long topicId;
            if (_thread != null)
            {
                // A new topic notifies the thread's followers with a link to the topic just
                // created; Notify leaves out the author.
                topicId = ForumData.CreateTopic(_thread.ID, subject, user.ID, text);
                Subscriptions.Notify("forum/thread/" + _thread.ID, user.ID, string.Format(ForumResource.NewTopicNoticeSubject, _thread.Title, subject), text,
                    "~/Products/Community/Modules/Forum/Posts.aspx?t=" + topicId);
            }
            else
            {
                topicId = _topic.ID;
                var postId = ForumData.AddPost(topicId, user.ID, text);
                // A reply notifies the topic's followers. The post anchor matches the post{ID}
                // element id that Posts writes for each post.
                Subscriptions.Notify("forum/topic/" + topicId, user.ID, string.Format(ForumResource.NewPostNoticeSubject, _topic.Title), text,
                    "~/Products/Community/Modules/Forum/Posts.aspx?t=" + topicId + "#post" + postId);
            }
            // Both branches end on the topic page; endResponse true stops this request.
            Response.Redirect("Posts.aspx?t=" + topicId, true);
        }
    }
}
