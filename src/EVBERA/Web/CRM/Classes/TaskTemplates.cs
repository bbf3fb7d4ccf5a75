/*
 * Keeps per-entity-type task templates in crm_task_template, with their tasks in
 * crm_task_template_task ordered by sort_order. Save validates a template and rewrites all of its
 * tasks, and List returns each template with its tasks for one entity type. Apply turns a
 * template's tasks into real tasks through TaskData.Add. RenderOffer writes the card's template
 * select and button, whose form names (taskTemplateId, applyTaskTemplate) are the ones ApplyPosted
 * reads back on the post.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Web;
using EVBERA.Core;
using EVBERA.CRM.Core;
using EVBERA.Web.CRM.Resources;

namespace EVBERA.Web.CRM.Classes
{
    /// <summary>
    /// Task templates of contacts or deals: a title and tasks whose deadlines are days after the
    /// template is applied to a record.
    /// </summary>
    public static class TaskTemplates
    {
        /// <summary>
        /// Carries one task of a template. Here days is the offset from the apply time, and Save
        /// rejects negative values.
        /// </summary>
        public class TemplateTask
        {
            public string title { get; set; }
            public long? categoryId { get; set; }
            public int days { get; set; }
        }

        /// <summary>
        /// Runs two queries. The first loads every template task of the entity type and groups it
        /// by template id. The second lists the templates, and each template takes its tasks from
        /// that group. Looking up an id with no tasks gives an empty sequence, so such a template
        /// gets an empty task list.
        /// </summary>
        public static object List(EntityType type)
        {
            // ToLookup keeps the query's sort_order order within each template's group.
            var tasks = Db.Query("SELECT t.template_id, t.title, t.category_id, t.offset_days FROM crm_task_template_task t " +
                "JOIN crm_task_template p ON p.id = t.template_id WHERE p.entity_type = ? ORDER BY t.sort_order, t.id",
                r => new { templateId = r.GetInt64(0), task = new TemplateTask { title = r.GetString(1), categoryId = r.IsDBNull(2) ? (long?)null : r.GetInt64(2), days = r.GetInt32(3) } },
                (int)type).ToLookup(t => t.templateId, t => t.task);
            return Db.Query("SELECT id, title FROM crm_task_template WHERE entity_type = ? ORDER BY title, id",
                r => new { id = r.GetInt64(0), title = r.GetString(1) }, (int)type)
                .Select(t => new { t.id, t.title, tasks = tasks[t.id].ToList() }).ToList();
        }

        /// <summary>Adds (id 0) or changes a template, its tasks replaced by the given ones.</summary>
        public static string Save(long id, EntityType type, string title, IList<TemplateTask> tasks)
        {
            // Returns an error message from the resources, or null on success. Empty titles are
            // checked before negative days, so only the first failing check is reported.
            if (string.IsNullOrWhiteSpace(title) || tasks.Any(t => string.IsNullOrWhiteSpace(t.title)))
                return CRMSettingResource.EmptyTitleError;
            if (tasks.Any(t => t.days < 0)) return CRMSettingResource.InvalidTaskDays;
            // An id of 0 inserts a new template and takes its new id, so the task rows below
            // attach to it.
            if (id == 0)
                id = Db.Insert("INSERT INTO crm_task_template (entity_type, title) VALUES (?, ?)", (int)type, title.Trim());
            else
                Db.Execute("UPDATE crm_task_template SET title = ? WHERE id = ?", title.Trim(), id);
            // All old task rows are deleted and the given list is inserted again. Each row's
            // sort_order is its index (0, 1, 2…), so List and Apply return the tasks in the order
            // given.
            Db.Execute("DELETE FROM crm_task_template_task WHERE template_id = ?", id);
            // The sub-select returns NULL unless categoryId names an item of the task-category
            // list. An unknown id, or one from another list, is therefore stored as no category.
            for (var i = 0; i < tasks.Count; i++)
                Db.Execute("INSERT INTO crm_task_template_task (template_id, title, category_id, offset_days, sort_order) " +
                    "VALUES (?, ?, (SELECT id FROM crm_list_item WHERE id = ? AND list_type = ?), ?, ?)",
                    id, tasks[i].title.Trim(), tasks[i].categoryId, (int)ListType.TaskCategory, tasks[i].days, i);
            return null;
        }

        public static string Delete(long id)
        {
            // Removes only the template row and always returns null, the same success value Save
            // uses.
            Db.Execute("DELETE FROM crm_task_template WHERE id = ?", id);
            return null;
        }

        /// <summary>
        /// Creates the template's tasks for the record, each due its days after the given time;
        /// returns how many were created (none when the template is not one of that entity).
        /// </summary>
        public static int Apply(long templateId, EntityType type, int entityId, int contactId, DateTime applied)
        {
            // The join also filters on entity type, so a template id of another entity type reads
            // no rows, creates nothing and returns 0. The deadline is the apply time plus
            // offset_days, written with the invariant culture. For example, 3 gives the date three
            // days after the apply time, and 0 gives the same day. A contactId of 0 or less stores
            // no contact.
            var tasks = Db.Query("SELECT t.title, t.category_id, t.offset_days FROM crm_task_template_task t " +
                "JOIN crm_task_template p ON p.id = t.template_id WHERE p.id = ? AND p.entity_type = ? ORDER BY t.sort_order, t.id",
                r => new CrmTask
                {
                    Title = r.GetString(0), CategoryID = r.IsDBNull(1) ? (int?)null : r.GetInt32(1),
                    Deadline = applied.AddDays(r.GetInt32(2)).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture),
                    EntityType = type, EntityID = entityId, ContactID = contactId > 0 ? contactId : (int?)null,
                },
                templateId, (int)type);
            var user = CoreContext.CurrentUser;
            // With no current user, the empty string is stored as both the responsible user and
            // the creator.
            var userId = user == null ? "" : user.ID;
            // Each task is inserted on its own through TaskData.Add, which stores it as open.
            foreach (var task in tasks)
            {
                task.ResponsibleID = userId;
                TaskData.Add(task, userId);
            }
            return tasks.Count;
        }

        /// <summary>For a record card: the entity's templates to choose from and the apply button (empty when there are none).</summary>
        public static string RenderOffer(EntityType type)
        {
            var templates = Db.Query("SELECT id, title FROM crm_task_template WHERE entity_type = ? ORDER BY title, id",
                r => new { id = r.GetInt64(0), title = r.GetString(1) }, (int)type);
            // With no templates the card gets an empty string, so no select or button appears.
            if (templates.Count == 0) return "";
            var html = new StringBuilder("<div class=\"crm-task-templates\"><select name=\"taskTemplateId\">");
            foreach (var template in templates)
                html.AppendFormat("<option value=\"{0}\">{1}</option>", template.id, HttpUtility.HtmlEncode(template.title));
            // The submit's name, applyTaskTemplate, is the key ApplyPosted checks to tell this
            // post apart from others.
            return html.AppendFormat("</select> <input type=\"submit\" class=\"button\" name=\"applyTaskTemplate\" value=\"{0}\" /></div>",
                HttpUtility.HtmlEncode(CRMSettingResource.ApplyTaskTemplate)).ToString();
        }

        /// <summary>For a record card's post: applies the chosen template when its button was pressed.</summary>
        public static int ApplyPosted(NameValueCollection form, EntityType type, int entityId, int contactId)
        {
            long templateId;
            // Returns 0 when this button was not pressed or the chosen value does not parse as a
            // long. Otherwise the template is applied as of the current local time.
            if (form["applyTaskTemplate"] == null || !long.TryParse(form["taskTemplateId"], out templateId)) return 0;
            return Apply(templateId, type, entityId, contactId, DateTime.Now);
        }
    }
}
