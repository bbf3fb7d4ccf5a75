/*
 * Applies one settings change per admin POST. The posted action picks a SettingsData or
 * TaskTemplates call and the view whose data is returned. Each call returns an error text or null,
 * and on null the handler answers with that view's refreshed data, keyed by the posted list type,
 * so the script can redraw without reloading. Numeric fields go through one helper that turns
 * missing or unparsable values into 0.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Web;
using EVBERA.Core;
using EVBERA.CRM.Core;
using EVBERA.Web.CRM.Classes;
using EVBERA.Web.CRM.Resources;
using Newtonsoft.Json;

namespace EVBERA.Web.CRM
{
    /// <summary>
    /// The settings views' actions (~/Products/CRM/SettingsHandler.ashx, admins only): a posted
    /// "action" with its fields; answers {error} or {data}, the view's data after the change.
    /// </summary>
    public class SettingsHandler : IHttpHandler
    {
        public bool IsReusable
        {
            get { return true; }
        }

        public void ProcessRequest(HttpContext context)
        {
            var user = CoreContext.CurrentUser;
            // Non-admins and non-POST requests get 403 with an empty body.
            if (user == null || !user.IsAdmin || context.Request.HttpMethod != "POST")
            {
                context.Response.StatusCode = 403;
                return;
            }
            var form = context.Request.Form;
            // An absent or non-numeric field gives 0, e.g. "abc" for id.
            Func<string, long> id = name => { long value; return long.TryParse(form[name], out value) ? value : 0; };
            // Both enums are read whatever the action; actions that do not use them ignore them,
            // and absent fields give 0.
            var entity = (EntityType)id("entityType");
            var listType = (ListType)id("listType");
            string view, error;
            switch (form["action"])
            {
                case "saveCurrency":
                    view = "currency";
                    // Rates arrive as a JSON object of strings; an absent field counts as an empty
                    // object.
                    error = SettingsData.SaveCurrency(form["defaultCurrency"], JsonConvert.DeserializeObject<Dictionary<string, string>>(form["rates"] ?? "{}"));
                    break;
                case "saveField":
                    view = "custom_field";
                    error = SettingsData.SaveField(id("id"), entity, form["label"], form["fieldType"]);
                    break;
                case "deleteField":
                    view = "custom_field";
                    error = SettingsData.DeleteField(id("id"));
                    break;
                case "saveMilestone":
                    view = "deal_milestone";
                    // Parsed as a long and narrowed to int.
                    error = SettingsData.SaveMilestone(id("id"), form["title"], form["color"], (int)id("probability"));
                    break;
                case "deleteMilestone":
                    view = "deal_milestone";
                    error = SettingsData.DeleteMilestone(id("id"));
                    break;
                case "saveListItem":
                    view = "list";
                    error = SettingsData.SaveListItem(id("id"), listType, form["title"], form["color"], form["icon"]);
                    break;
                case "deleteListItem":
                    view = "list";
                    // replaceId goes along with the deleted item's ID and its list type.
                    error = SettingsData.DeleteListItem(id("id"), listType, id("replaceId"));
                    break;
                case "addTag":
                    view = "tag";
                    error = SettingsData.AddTag(entity, form["title"]);
                    break;
                case "deleteTag":
                    view = "tag";
                    error = SettingsData.DeleteTag(id("id"));
                    break;
                case "saveTemplate":
                    view = "task_template";
                    // An absent tasks field becomes an empty list.
                    error = TaskTemplates.Save(id("id"), entity, form["title"], JsonConvert.DeserializeObject<List<TaskTemplates.TemplateTask>>(form["tasks"] ?? "[]"));
                    break;
                case "deleteTemplate":
                    view = "task_template";
                    error = TaskTemplates.Delete(id("id"));
                    break;
                case "saveSetting":
                    // This action has no view, so its data is requested with a null view name.
                    view = null;
                    error = SaveSetting(form["name"], form["value"]);
                    break;
                default:
                    // An unknown or absent action gets 400 with no body.
                    context.Response.StatusCode = 400;
                    return;
            }
            context.Response.ContentType = "application/json";
            // The anonymous object names the JSON key, giving {"error":...} or {"data":...}; the
            // data uses the posted listType as its kind, 0 if none was posted.
            context.Response.Write(JsonConvert.SerializeObject(error != null ? (object)new { error } : new { data = SettingsData.ViewData(view, (int)listType) }));
        }

        /// <summary>Stores one of the three-way settings: "true", "false" or empty (ask).</summary>
        private static string SaveSetting(string name, string value)
        {
            var settings = Global.TenantSettings;
            bool flag;
            // bool.TryParse ignores case and surrounding spaces; anything other than true or
            // false, such as an empty value, stores null, the ask choice.
            var choice = bool.TryParse(value, out flag) ? flag : (bool?)null;
            // Only these two names are accepted; any other returns the unknown-setting message and
            // saves nothing.
            if (name == "ChangeContactStatusGroupAuto") settings.ChangeContactStatusGroupAuto = choice;
            else if (name == "AddTagToContactGroupAuto") settings.AddTagToContactGroupAuto = choice;
            else return CRMSettingResource.UnknownSetting;
            settings.Save();
            return null;
        }
    }
}
