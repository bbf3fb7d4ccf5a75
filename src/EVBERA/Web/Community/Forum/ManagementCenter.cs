/*
 * Lets admins edit or delete every forum category, and every thread under it, from one page.
 * OnInit rebuilds the whole panel from ForumData on every request and nests each thread's editor
 * inside its category's block, so the dynamic buttons exist again when a postback raises their
 * Click. Each editor's handlers close over their own text boxes and id, call the matching
 * ForumData update or delete action, and redirect back here so the next request rebuilds from
 * fresh data.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using EVBERA.Web.Community.Forum.Resources;

namespace EVBERA.Web.Community.Forum
{
    /// <summary>
    /// The forum's management (admins): change or delete each category (with its threads) and
    /// each thread (with its topics). View state is off: the panel is built on every request.
    /// </summary>
    public class ManagementCenter : ForumPage
    {
        protected PlaceHolder controlPanel;

        /// <summary>
        /// Shared error line for every editor. It is created only on the admin path, which is also
        /// the only path that builds the editors writing to it.
        /// </summary>
        private Label _error;

        /// <summary>
        /// Runs in OnInit so the controls are in the tree before ASP.NET loads posted values and
        /// raises Click events for them.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            Title = ForumResource.ManagementCenterTitle;
            // Non-admins get only the denial message, so no editors and no update or delete
            // handlers are created.
            if (!IsAdmin)
            {
                controlPanel.Controls.Add(new LiteralControl(Message(ForumResource.AccessDeniedMessage)));
                return;
            }
            controlPanel.Controls.Add(new LiteralControl("<div class=\"containerHeaderBlock\">" + Encode(ForumResource.ManagementCenterTitle) +
                "</div><div class=\"forum-actions\"><a class=\"button blue\" href=\"NewForum.aspx\">" + Encode(ForumResource.AddThreadCategoryTitle) + "</a></div>"));
            _error = new Label { ID = "error", CssClass = "error-message", Visible = false };
            controlPanel.Controls.Add(_error);
            foreach (var category in ForumData.Categories())
            {
                controlPanel.Controls.Add(new LiteralControl("<div class=\"forum-category forum-manage\">"));
                // The c and t prefixes keep ids unique when a category and a thread share a
                // number: category 5 gives c5title, and thread 5 gives t5title.
                AddEditor("c" + category.ID, category.Title, category.Description, ForumData.UpdateCategory, ForumData.DeleteCategory, category.ID, ForumResource.DeleteCategoryConfirm);
                foreach (var thread in category.Threads)
                {
                    controlPanel.Controls.Add(new LiteralControl("<div class=\"forum-manage-thread\">"));
                    AddEditor("t" + thread.ID, thread.Title, thread.Description, ForumData.UpdateThread, ForumData.DeleteThread, thread.ID, ForumResource.DeleteThreadConfirm);
                    controlPanel.Controls.Add(new LiteralControl("</div>"));
                }
                controlPanel.Controls.Add(new LiteralControl("</div>"));
            }
        }

        /// <summary>Title and description fields with a save and a delete button, ids starting with prefix.</summary>
        private void AddEditor(string prefix, string title, string description, Action<long, string, string> update, Action<long> delete, long id, string confirm)
        {
            // Text is set to the stored value here, but on postback the posted value replaces it
            // before Click runs, so the handler reads what the admin typed.
            var titleBox = new TextBox { ID = prefix + "title", Text = title, CssClass = "textEdit" };
            var descriptionBox = new TextBox { ID = prefix + "description", Text = description, TextMode = TextBoxMode.MultiLine, Rows = 2 };
            var save = new Button { ID = prefix + "save", Text = ForumResource.SaveButton, CssClass = "button blue" };
            // Single quotes in the confirm text are backslash-escaped so it stays one script
            // string inside confirm. Returning false from the script cancels the postback.
            var remove = new Button { ID = prefix + "delete", Text = ForumResource.DeleteButton, CssClass = "button",
                OnClientClick = "return confirm('" + confirm.Replace("'", "\\'") + "');" };
            save.Click += (sender, e) =>
            {
                // A blank or whitespace-only title shows the shared error and stops without saving
                // or redirecting, so the page renders again with the message.
                if (titleBox.Text.Trim() == "")
                {
                    _error.Text = ForumResource.EmptyTitleMessage;
                    _error.Visible = true;
                    return;
                }
                update(id, titleBox.Text.Trim(), descriptionBox.Text.Trim());
                // Redirecting with endResponse true stops this request; the next GET rebuilds the
                // panel with the changed values.
                Response.Redirect("ManagementCenter.aspx", true);
            };
            remove.Click += (sender, e) =>
            {
                delete(id);
                Response.Redirect("ManagementCenter.aspx", true);
            };
            // The controls are appended after the block's opening div in this order: title,
            // description, save, delete.
            foreach (var control in new Control[] { titleBox, descriptionBox, save, remove })
                controlPanel.Controls.Add(control);
        }
    }
}
