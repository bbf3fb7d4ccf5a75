/*
 * Creates a forum thread, and if asked a new category for it, from values that a page script posts
 * back with forumAction=save. The answer is JSON instead of the page. GetCategoryList supplies the
 * select the category is chosen from, where -1 means a new category.
 */
using System;
using System.Text;
using EVBERA.Web.Community.Forum.Resources;
using Newtonsoft.Json;

namespace EVBERA.Web.Community.Forum
{
    /// <summary>
    /// Creates a thread in an existing or a new category (admins). The page's script posts the
    /// form's values back here (forumAction=save) and gets the result as JSON.
    /// </summary>
    public class NewForum : ForumPage
    {
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Title = ForumResource.AddThreadCategoryTitle;
            // The denial replaces the content, but processing continues; Save therefore checks
            // IsAdmin again before writing anything.
            if (!IsAdmin)
                ReplaceContent(Message(ForumResource.AccessDeniedMessage));
            // Ordinary requests stop here and render the page.
            if (Request.Form["forumAction"] != "save") return;
            Response.ContentType = "application/json";
            Response.Write(JsonConvert.SerializeObject(Save()));
            // Response.End ends the request so only the JSON object is sent: success with
            // threadID, or failure with a message.
            Response.End();
        }

        private object Save()
        {
            if (!IsAdmin) return new { success = false, message = ForumResource.AccessDeniedMessage };
            long categoryId;
            // A missing or unparsable id leaves 0, which, like the -1 option, means a new
            // category.
            long.TryParse(Request.Form["categoryID"], out categoryId);
            var categoryName = (Request.Form["categoryName"] ?? "").Trim();
            var threadName = (Request.Form["threadName"] ?? "").Trim();
            if (categoryId <= 0 && categoryName == "")
                return new { success = false, message = ForumResource.EmptyCategoryNameMessage };
            // A positive id must name an existing category.
            if (categoryId > 0 && !ForumData.CategoryExists(categoryId))
                return new { success = false, message = global::Resources.Resource.NotFoundMessage };
            if (threadName == "")
                return new { success = false, message = ForumResource.EmptyThreadNameMessage };
            // The category is created only after every check has passed, so a missing thread name
            // never leaves a new empty category behind.
            if (categoryId <= 0)
                categoryId = ForumData.CreateCategory(categoryName, (Request.Form["categoryDescription"] ?? "").Trim());
            var threadId = ForumData.CreateThread(categoryId, threadName, (Request.Form["threadDescription"] ?? "").Trim());
            return new { success = true, threadID = threadId };
        }

        /// <summary>A select of the existing categories and "new category" (value -1).</summary>
        protected string GetCategoryList()
        {
            var html = new StringBuilder("<div class=\"headerPanelSmall-splitter headerPanelSmall\"><b>" + Encode(ForumResource.ThreadCategory) +
                ":</b></div><select id=\"forum_fmCategoryID\" class=\"comboBox\" onchange=\"ForumMakerProvider.SelectCategory();\">");
            foreach (var category in ForumData.Categories())
                html.AppendFormat("<option value=\"{0}\">{1}</option>", category.ID, Encode(category.Title));
            return html.AppendFormat("<option value=\"-1\">{0}</option></select>", Encode(ForumResource.NewCategory)).ToString();
        }
    }
}
