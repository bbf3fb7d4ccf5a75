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
    /// The custom fields of a contact or deal in its form (inputs named customField_ID) and card.
    /// </summary>
    public static class CustomFields
    {
        private static Dictionary<long, string> Values(int entityId, EntityType type)
        {
            return Db.Query("SELECT v.field_id, v.value FROM crm_field_value v JOIN crm_field_description d ON d.id = v.field_id " +
                "WHERE v.entity_id = ? AND d.entity_type = ?", r => new { id = r.GetInt64(0), value = r.IsDBNull(1) ? "" : r.GetString(1) },
                entityId, (int)type).ToDictionary(v => v.id, v => v.value);
        }

        /// <summary>The form rows of the entity's fields with the record's values (entityId 0: a new record).</summary>
        public static string RenderInputs(EntityType type, int entityId)
        {
            var values = Values(entityId, type);
            var html = new StringBuilder();
            foreach (var field in SettingsData.Fields(type))
            {
                string value;
                values.TryGetValue(field.Id, out value);
                var input = field.Type == "checkbox"
                    ? string.Format("<input type=\"checkbox\" name=\"customField_{0}\" value=\"true\"{1} />", field.Id, value == "true" ? " checked=\"checked\"" : "")
                    : string.Format("<input type=\"{0}\" name=\"customField_{1}\" value=\"{2}\"{3} />", field.Type, field.Id,
                        HttpUtility.HtmlEncode(value), field.Type == "number" ? " step=\"any\"" : "");
                html.AppendFormat("<div class=\"crm-form-row\"><label>{0}</label> {1}</div>", HttpUtility.HtmlEncode(field.Label), input);
            }
            return html.ToString();
        }

        /// <summary>The card rows of the record's filled fields.</summary>
        public static string RenderValues(EntityType type, int entityId)
        {
            var values = Values(entityId, type);
            var html = new StringBuilder();
            foreach (var field in SettingsData.Fields(type).Where(f => values.ContainsKey(f.Id) && values[f.Id] != ""))
                html.AppendFormat("<div class=\"crm-form-row\"><label>{0}</label> {1}</div>", HttpUtility.HtmlEncode(field.Label),
                    HttpUtility.HtmlEncode(field.Type == "checkbox" ? (values[field.Id] == "true" ? CRMCommonResource.Yes : CRMCommonResource.No) : values[field.Id]));
            return html.ToString();
        }

        /// <summary>An error message when a posted number or date of the entity's fields is not one, else null.</summary>
        public static string Check(EntityType type, NameValueCollection form)
        {
            foreach (var field in SettingsData.Fields(type))
            {
                var value = (form["customField_" + field.Id] ?? "").Trim();
                decimal number;
                DateTime date;
                if (field.Type == "number" && value != "" && !decimal.TryParse(value, NumberStyles.Number, CultureInfo.InvariantCulture, out number)
                    || field.Type == "date" && value != "" && !DateTime.TryParseExact(value, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
                    return string.Format(CRMSettingResource.InvalidFieldValue, field.Label);
            }
            return null;
        }

        /// <summary>
        /// Stores the posted values of the entity's fields for the record; returns an error message
        /// (nothing stored) when a number or date is not one, else null.
        /// </summary>
        public static string Save(EntityType type, int entityId, NameValueCollection form)
        {
            var error = Check(type, form);
            if (error != null) return error;
            foreach (var field in SettingsData.Fields(type))
            {
                var value = (form["customField_" + field.Id] ?? "").Trim();
                Db.Execute("INSERT OR REPLACE INTO crm_field_value (field_id, entity_id, value) VALUES (?, ?, ?)",
                    field.Id, entityId, field.Type == "checkbox" ? (value == "true" ? "true" : "") : value);
            }
            return null;
        }
    }
}
