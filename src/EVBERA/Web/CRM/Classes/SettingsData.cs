/*
 * Supplies the CRM settings views and applies their changes. ViewData gathers, per view name, the
 * data for currency, custom fields, milestones, lists, tags, task templates and the web-to-lead
 * form. The Save, Delete and Add methods check their input before writing the tables behind those
 * views, and return a resource message when they reject or null when done. Currency settings go
 * through TenantSettings, which is read afresh on each Global.TenantSettings access.
 * ToDefaultCurrency converts amounts with the stored rates.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using EVBERA.Core;
using EVBERA.CRM.Core;
using EVBERA.Web.CRM.Resources;
using EVBERA.Web.Studio.Utility;

namespace EVBERA.Web.CRM.Classes
{
    /// <summary>
    /// The data the CRM settings views show and change. The change methods return an error message,
    /// or null when done.
    /// </summary>
    public static class SettingsData
    {
        /// <summary>
        /// SaveField replaces any other type with the first entry, text. CustomFields renders each
        /// type as the input type of the same name, and number inputs allow decimals.
        /// </summary>
        public static readonly string[] FieldTypes = { "text", "number", "date", "checkbox" };

        /// <summary>The records that use an item of each list type (list type order), or null.</summary>
        private static readonly string[] ListItemUse =
        {
            "crm_contact WHERE status_id = ?", "crm_contact WHERE type_id = ?", "crm_task WHERE category_id = ?", null
        };

        /// <summary>The entities with custom fields, tags and task templates: contacts and deals.</summary>
        public static object[] Entities(Func<EntityType, object> items)
        {
            // Only contacts and deals are listed. The callback builds each entity's items, so the
            // same shape serves custom fields, tags and task templates.
            return new[] { EntityType.Contact, EntityType.Deal }.Select(type => (object)new
            {
                type = (int)type,
                title = type == EntityType.Contact ? CRMCommonResource.Contacts : CRMCommonResource.Deals,
                items = items(type)
            }).ToArray();
        }

        /// <summary>What a settings view publishes in the page and gets back after each change.</summary>
        public static object ViewData(string view, int kind)
        {
            // A view name matching no case falls through and returns null.
            switch (view)
            {
                case "currency":
                    // Reads the settings from the database on each call.
                    var settings = Global.TenantSettings;
                    return new
                    {
                        defaultCurrency = settings.DefaultCurrency,
                        rates = settings.CurrencyRates,
                        currencies = CurrencyInfo.GetAll().Select(c => new { code = c.Abbreviation, title = c.Title })
                    };
                case "custom_field":
                    // kind is only used by the list view.
                    return Entities(type => Fields(type).Select(f => new { id = f.Id, label = f.Label, type = f.Type }));
                case "deal_milestone":
                    return Db.Query("SELECT id, title, color, probability FROM crm_deal_milestone ORDER BY sort_order, id",
                        r => new { id = r.GetInt64(0), title = r.GetString(1), color = r.IsDBNull(2) ? "" : r.GetString(2), probability = r.GetInt64(3) });
                case "list":
                    return ListItems((ListType)kind);
                case "tag":
                    // count adds the contact and the deal link counts for each tag. This is the
                    // same sum DeleteTag tests before it deletes.
                    return Entities(type => Db.Query(
                        "SELECT t.id, t.title, (SELECT COUNT(*) FROM crm_contact_tag WHERE tag_id = t.id) + (SELECT COUNT(*) FROM crm_deal_tag WHERE tag_id = t.id) " +
                        "FROM crm_tag t WHERE t.entity_type = ? ORDER BY t.title", r => new { id = r.GetInt64(0), title = r.GetString(1), count = r.GetInt64(2) }, (int)type));
                case "task_template":
                    return new
                    {
                        entities = Entities(type => TaskTemplates.List(type)),
                        categories = ListItems(ListType.TaskCategory)
                    };
                case "web_to_lead":
                    return new
                    {
                        action = CommonLinkUtility.GetFullAbsolutePath("~/Products/CRM/WebToLead.ashx"),
                        tags = Db.Query("SELECT title FROM crm_tag WHERE entity_type = ? ORDER BY title", r => r.GetString(0), (int)EntityType.Contact)
                    };
            }
            return null;
        }

        public static List<CustomField> Fields(EntityType type)
        {
            return Db.Query("SELECT id, label, field_type FROM crm_field_description WHERE entity_type = ? ORDER BY sort_order, id",
                r => new CustomField { Id = r.GetInt64(0), Label = r.GetString(1), Type = r.GetString(2) }, (int)type);
        }

        public static object ListItems(ListType type)
        {
            // The array is indexed by the list type's value minus one. A null entry means no
            // records are counted for that list, so its count column is the literal 0.
            var use = ListItemUse[(int)type - 1];
            // The placeholder in the usage clause is replaced by i.id, which turns it into a
            // correlated subquery: "crm_contact WHERE status_id = ?" becomes a count of contacts
            // whose status_id is this item's id. The only placeholder left is list_type.
            return Db.Query("SELECT id, title, color, icon, " + (use == null ? "0" : "(SELECT COUNT(*) FROM " + use.Replace("?", "i.id") + ")") +
                " FROM crm_list_item i WHERE list_type = ? ORDER BY sort_order, id",
                r => new { id = r.GetInt64(0), title = r.GetString(1), color = r.IsDBNull(2) ? "" : r.GetString(2), icon = r.IsDBNull(3) ? "" : r.GetString(3), relativeCount = r.GetInt64(4) },
                (int)type);
        }

        /// <summary>Stores the default currency and the rates against it (positive numbers).</summary>
        public static string SaveCurrency(string defaultCurrency, IDictionary<string, string> rates)
        {
            // The default and every rate key must be known currencies. Rates must parse in the
            // invariant culture (a dot as the decimal separator) and be above zero. The first
            // failure returns before anything is stored.
            if (CurrencyInfo.Get(defaultCurrency) == null) return CRMSettingResource.UnknownCurrency;
            var values = new Dictionary<string, decimal>();
            foreach (var rate in rates)
            {
                decimal value;
                if (CurrencyInfo.Get(rate.Key) == null) return CRMSettingResource.UnknownCurrency;
                if (!decimal.TryParse(rate.Value, NumberStyles.Number, CultureInfo.InvariantCulture, out value) || value <= 0)
                    return CRMSettingResource.InvalidCurrencyRate;
                // A rate given for the default currency itself is checked but not kept, since
                // ToDefaultCurrency returns such amounts unchanged.
                if (rate.Key != defaultCurrency) values[rate.Key] = value;
            }
            // Fresh settings are loaded so that the two boolean options keep their stored values
            // when Save writes all four entries.
            var settings = Global.TenantSettings;
            settings.DefaultCurrency = defaultCurrency;
            settings.CurrencyRates = values;
            settings.Save();
            return null;
        }

        /// <summary>The amount in the default currency, or null when no rate is known.</summary>
        public static decimal? ToDefaultCurrency(decimal amount, string currency)
        {
            return ToDefaultCurrency(amount, currency, Global.TenantSettings);
        }

        /// <summary>The amount in the default currency of the given settings, or null when no rate is known.</summary>
        public static decimal? ToDefaultCurrency(decimal amount, string currency, TenantSettings settings)
        {
            // The default currency is matched ignoring case, but the rate lookup follows the
            // dictionary's own comparer. For example, 100 at a rate of 1.0837 gives 108.37.
            // Math.Round rounds midpoints to even, so 10.005 at a rate of 1 gives 10.00. A null
            // currency is looked up as an empty key.
            if (string.Equals(currency, settings.DefaultCurrency, StringComparison.OrdinalIgnoreCase)) return amount;
            decimal rate;
            return settings.CurrencyRates.TryGetValue(currency ?? "", out rate) ? Math.Round(amount * rate, 2) : (decimal?)null;
        }

        /// <summary>Adds (id 0) or changes a custom field.</summary>
        public static string SaveField(long id, EntityType type, string label, string fieldType)
        {
            // A blank label is rejected, and an unknown field type becomes text. The label is
            // stored trimmed.
            if (string.IsNullOrWhiteSpace(label)) return CRMSettingResource.EmptyLabelError;
            if (!FieldTypes.Contains(fieldType)) fieldType = FieldTypes[0];
            // A new field goes after the highest sort_order across all entity types: if the
            // maximum is 7, the new field gets 8 even when this entity's last field is 3. An empty
            // table starts at 1.
            if (id == 0)
                Db.Execute("INSERT INTO crm_field_description (entity_type, label, field_type, sort_order) " +
                    "VALUES (?, ?, ?, (SELECT IFNULL(MAX(sort_order), 0) + 1 FROM crm_field_description))", (int)type, label.Trim(), fieldType);
            else
                Db.Execute("UPDATE crm_field_description SET label = ?, field_type = ? WHERE id = ?", label.Trim(), fieldType, id);
            return null;
        }

        public static string DeleteField(long id)
        {
            // Returns null in every case.
            Db.Execute("DELETE FROM crm_field_description WHERE id = ?", id);
            return null;
        }

        /// <summary>Adds (id 0) or changes a deal milestone; the probability is a percentage.</summary>
        public static string SaveMilestone(long id, string title, string color, int probability)
        {
            // Probability is accepted from 0 to 100 inclusive.
            if (string.IsNullOrWhiteSpace(title)) return CRMSettingResource.EmptyTitleError;
            if (probability < 0 || probability > 100) return CRMSettingResource.InvalidProbability;
            if (id == 0)
                Db.Execute("INSERT INTO crm_deal_milestone (title, color, probability, sort_order) " +
                    "VALUES (?, ?, ?, (SELECT IFNULL(MAX(sort_order), 0) + 1 FROM crm_deal_milestone))", title.Trim(), color, probability);
            else
                Db.Execute("UPDATE crm_deal_milestone SET title = ?, color = ?, probability = ? WHERE id = ?", title.Trim(), color, probability, id);
            return null;
        }

        public static string DeleteMilestone(long id)
        {
            // A milestone that any deal still refers to is kept, and the in-use message is
            // returned.
            if (Convert.ToInt64(Db.Scalar("SELECT COUNT(*) FROM crm_deal WHERE milestone_id = ?", id)) > 0)
                return CRMSettingResource.DealMilestoneInUse;
            Db.Execute("DELETE FROM crm_deal_milestone WHERE id = ?", id);
            return null;
        }

        /// <summary>Adds (id 0) or changes an item of a list.</summary>
        public static string SaveListItem(long id, ListType type, string title, string color, string icon)
        {
            if (string.IsNullOrWhiteSpace(title)) return CRMSettingResource.EmptyTitleError;
            // sort_order is counted within the same list type only. An update also requires
            // list_type to match, so an id from another list changes no row.
            if (id == 0)
                Db.Execute("INSERT INTO crm_list_item (list_type, title, color, icon, sort_order) " +
                    "VALUES (?, ?, ?, ?, (SELECT IFNULL(MAX(sort_order), 0) + 1 FROM crm_list_item WHERE list_type = ?))",
                    (int)type, title.Trim(), color, icon, (int)type);
            else
                Db.Execute("UPDATE crm_list_item SET title = ?, color = ?, icon = ? WHERE id = ? AND list_type = ?", title.Trim(), color, icon, id, (int)type);
            return null;
        }

        /// <summary>
        /// Deletes an unused item. The tasks of a used task category move to the category
        /// replaceId; other used items stay.
        /// </summary>
        public static string DeleteListItem(long id, ListType type, long replaceId)
        {
            var use = ListItemUse[(int)type - 1];
            // id fills the single placeholder of the usage clause. Items of a list with no usage
            // entry are deleted at once.
            if (use != null && Convert.ToInt64(Db.Scalar("SELECT COUNT(*) FROM " + use, id)) > 0)
            {
                if (type != ListType.TaskCategory) return CRMSettingResource.ListItemInUse;
                // The replacement must be a different, existing item of the same list. Once its
                // tasks are moved, the item is deleted below.
                if (replaceId == id || Convert.ToInt64(Db.Scalar("SELECT COUNT(*) FROM crm_list_item WHERE id = ? AND list_type = ?", replaceId, (int)type)) == 0)
                    return CRMSettingResource.SelectTaskCategoryForReplace;
                Db.Execute("UPDATE crm_task SET category_id = ? WHERE category_id = ?", replaceId, id);
            }
            Db.Execute("DELETE FROM crm_list_item WHERE id = ? AND list_type = ?", id, (int)type);
            return null;
        }

        public static string AddTag(EntityType type, string title)
        {
            if (string.IsNullOrWhiteSpace(title)) return CRMSettingResource.EmptyTitleError;
            // The duplicate test compares the trimmed title exactly, within one entity type.
            if (Convert.ToInt64(Db.Scalar("SELECT COUNT(*) FROM crm_tag WHERE entity_type = ? AND title = ?", (int)type, title.Trim())) > 0)
                return CRMSettingResource.TagExists;
            Db.Execute("INSERT INTO crm_tag (entity_type, title) VALUES (?, ?)", (int)type, title.Trim());
            return null;
        }

        public static string DeleteTag(long id)
        {
            // Links from both contacts and deals are counted, and any link keeps the tag.
            if (Convert.ToInt64(Db.Scalar("SELECT (SELECT COUNT(*) FROM crm_contact_tag WHERE tag_id = ?) + (SELECT COUNT(*) FROM crm_deal_tag WHERE tag_id = ?)", id, id)) > 0)
                return CRMSettingResource.TagInUse;
            Db.Execute("DELETE FROM crm_tag WHERE id = ?", id);
            return null;
        }
    }

    public class CustomField
    {
        public long Id { get; set; }
        public string Label { get; set; }
        public string Type { get; set; }
    }
}
