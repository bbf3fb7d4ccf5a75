/*
 * Handles one entity's task list inside the page's posted form. OnLoad reads this control's own
 * posted fields to pick the filter and to close, reopen or add a task. OnPreRender then builds the
 * whole list and the add form as one HTML literal. _filter and _message carry state from the load
 * step to the render step, so rendering depends on the postback having been handled first. The
 * filter round-trips through a hidden field, and each button posts its own named field.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Web.UI;
using EVBERA.Core;
using EVBERA.CRM.Core;
using EVBERA.Web.CRM.Classes;
using EVBERA.Web.CRM.Resources;

namespace EVBERA.Web.CRM.Controls.Tasks
{
    /// <summary>
    /// The task list's work: the filter (all, open, closed), close and reopen, and the form that
    /// adds a task to this entity; all posted back to the page and handled here.
    /// </summary>
    public partial class ListTaskView
    {
        /// <summary>
        /// One of "all", "open" or "closed"; any other posted value matches every task in
        /// OnPreRender, the same as "all".
        /// </summary>
        private string _filter = "all";
        /// <summary>
        /// Set only by a failed add; when it is not null, the form shows it and refills the posted
        /// title and deadline.
        /// </summary>
        private string _message;

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // On first load nothing was posted, so the filter stays "all" and no action runs.
            if (!Page.IsPostBack) return;
            // A filter button's value wins; otherwise the hidden currentFilter written at the last
            // render keeps the previous choice across close, reopen and add postbacks.
            _filter = Field("filter") == "" ? Field("currentFilter") : Field("filter");
            int id;
            // A missing or non-numeric value leaves tasks untouched; if both close and reopen were
            // posted, both calls run in this order.
            if (int.TryParse(Field("close"), out id)) TaskData.SetClosed(id, true);
            if (int.TryParse(Field("reopen"), out id)) TaskData.SetClosed(id, false);
            // Tests only for the field's presence, since the add button posts its caption as the
            // value.
            if (Request.Form[FieldName("add")] != null) AddTask();
        }

        private void AddTask()
        {
            DateTime deadline;
            // The title is checked before the deadline, so only the first error shows; the
            // deadline must match yyyy-MM-dd exactly, the format an HTML date input posts.
            if (Field("title") == "")
                _message = CRMTaskResource.EmptyTaskTitle;
            else if (!DateTime.TryParseExact(Field("deadline"), "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out deadline))
                _message = CRMTaskResource.WrongDeadline;
            else
            {
                int categoryId;
                // An unparsable category leaves CategoryID null. Without a positive EntityID the
                // task is tied to the contact, e.g. EntityID 0 and ContactID 42 give a Contact
                // task with EntityID 42.
                var task = new CrmTask
                {
                    Title = Field("title"), Deadline = deadline.ToString("yyyy-MM-dd"),
                    CategoryID = int.TryParse(Field("category"), out categoryId) ? categoryId : (int?)null,
                    ResponsibleID = CoreContext.CurrentUser.ID,
                    EntityType = EntityID > 0 ? EntityType : EntityType.Contact,
                    EntityID = EntityID > 0 ? EntityID : ContactID,
                };
                // A deal task takes its contact from the deal; if the deal is not found, ContactID
                // stays null.
                task.ContactID = task.EntityType == EntityType.Contact ? task.EntityID : DealData.Get(task.EntityID)?.ContactID;
                TaskData.Add(task, CoreContext.CurrentUser.ID);
            }
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            // Fetched unfiltered so the selector below can tell whether the entity has any tasks
            // at all.
            var all = TaskData.GetList(EntityType, EntityID, ContactID, null);
            // Filters in memory: "open" keeps tasks that are not closed, "closed" keeps the closed
            // ones.
            var tasks = all.Where(t => _filter == "open" ? !t.Closed : _filter == "closed" ? t.Closed : true).ToList();
            var html = new StringBuilder("<div class=\"crm-tasks\">");
            // Written on every render so the next postback can restore the filter in OnLoad.
            html.AppendFormat("<input type=\"hidden\" name=\"{0}\" value=\"{1}\" />", FieldName("currentFilter"), Enc(_filter));
            // With zero tasks the selector is left out unless ShowFilterAlways is set.
            if (ShowTaskFilterSelector && (all.Count > 0 || ShowFilterAlways))
            {
                html.Append("<div class=\"crm-task-filter\">");
                // Each pair is a filter value and its caption; the button of the active filter
                // gets the blue class.
                foreach (var filter in new[] { new[] { "all", CRMTaskResource.AllTasks }, new[] { "open", CRMTaskResource.OpenTasks }, new[] { "closed", CRMTaskResource.ClosedTasks } })
                    html.AppendFormat("<button type=\"submit\" class=\"button{0}\" name=\"{1}\" value=\"{2}\">{3}</button> ",
                        filter[0] == _filter ? " blue" : "", FieldName("filter"), filter[0], Enc(filter[1]));
                html.Append("</div>");
            }
            if (tasks.Count == 0)
                html.Append("<p class=\"gray-text\">").Append(Enc(CRMTaskResource.NoTasks)).Append("</p>");
            else
            {
                html.Append("<table class=\"list\"><tr><th>").Append(Enc(CRMTaskResource.TaskTitle)).Append("</th><th>").Append(Enc(CRMTaskResource.Deadline))
                    .Append("</th><th>").Append(Enc(CRMTaskResource.TaskCategory)).Append("</th><th>").Append(Enc(CRMTaskResource.Responsible)).Append("</th>");
                if (ShowRelativeItem) html.Append("<th>").Append(Enc(CRMTaskResource.RelatedItem)).Append("</th>");
                html.Append("<th></th></tr>");
                foreach (var task in tasks)
                {
                    // Closed tasks get struck-through titles, and tasks that IsOverdue reports get
                    // a red deadline with the overdue label.
                    html.AppendFormat("<tr class=\"{0}\"><td>{1}</td><td>{2}</td><td>{3}</td><td>{4}</td>",
                        task.Closed ? "closed-task" : "open-task",
                        task.Closed ? "<s>" + Enc(task.Title) + "</s>" : Enc(task.Title),
                        task.IsOverdue ? "<span class=\"overdue\" style=\"color:#c00\">" + Enc(task.Deadline) + " (" + Enc(CRMTaskResource.Overdue) + ")</span>" : Enc(task.Deadline),
                        Enc(task.CategoryTitle), Enc(CoreContext.GetUserName(task.ResponsibleID)));
                    // Deal tasks link to the deal page, every other entity type to the contact
                    // page.
                    if (ShowRelativeItem)
                        html.AppendFormat("<td><a href=\"{0}?id={1}\">{2}</a></td>",
                            ResolveUrl(task.EntityType == EntityType.Deal ? "~/Products/CRM/Deals.aspx" : "~/Products/CRM/Default.aspx"), task.EntityID, Enc(task.EntityTitle));
                    // The button's name carries the action and its value the task ID, which OnLoad
                    // parses on the next postback.
                    html.AppendFormat("<td><button type=\"submit\" class=\"button\" name=\"{0}\" value=\"{1}\">{2}</button></td></tr>",
                        FieldName(task.Closed ? "reopen" : "close"), task.ID, Enc(task.Closed ? CRMTaskResource.ReopenTask : CRMTaskResource.CloseTask));
                }
                html.Append("</table>");
            }
            html.Append("<div class=\"crm-task-form\"><h3>").Append(Enc(CRMTaskResource.AddTask)).Append("</h3>");
            if (_message != null) html.Append("<div class=\"error-message\">").Append(Enc(_message)).Append("</div>");
            // After a failed add the posted title is kept; after success or on first view the box
            // is empty.
            html.AppendFormat("<label>{0}</label> <input type=\"text\" name=\"{1}\" value=\"{2}\" /> ",
                Enc(CRMTaskResource.TaskTitle), FieldName("title"), _message != null ? Enc(Field("title")) : "");
            // Defaults to today's date in the same yyyy-MM-dd format AddTask parses.
            html.AppendFormat("<label>{0}</label> <input type=\"date\" name=\"{1}\" value=\"{2}\" /> ",
                Enc(CRMTaskResource.Deadline), FieldName("deadline"), _message != null ? Enc(Field("deadline")) : DateTime.Today.ToString("yyyy-MM-dd"));
            html.AppendFormat("<label>{0}</label> <select name=\"{1}\">", Enc(CRMTaskResource.TaskCategory), FieldName("category"));
            // Each key is compared with the posted category, so the last choice stays selected
            // after a postback.
            foreach (var item in ListData.GetItems(ListType.TaskCategory))
                html.AppendFormat("<option value=\"{0}\"{1}>{2}</option>", item.Key, item.Key == Field("category") ? " selected=\"selected\"" : "", Enc(item.Value));
            html.AppendFormat("</select> <input type=\"submit\" class=\"button blue\" name=\"{0}\" value=\"{1}\" /></div></div>", FieldName("add"), Enc(CRMTaskResource.AddTask));
            // Added at PreRender, after OnLoad has applied this request's changes, so the list
            // reflects them.
            _phListBase.Controls.Add(new LiteralControl(html.ToString()));
        }
    }
}
