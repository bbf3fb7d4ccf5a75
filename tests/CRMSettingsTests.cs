/*
 * Checks the CRM settings page and its JSON handler, acting as anna, the admin, and where needed
 * as uli or a session with no user. Act posts action fields to SettingsHandler.ashx and parses the
 * reply, whose error or data member the tests read. Db reads and writes the data store directly,
 * both to set up rows that use an item and to check what the handler stored. The constructor
 * points Db at the EVBERA_TEST_DATA folder when that variable is set. Tests that change
 * tenant-wide settings, such as the default currency or the three-way flags, set them back at the
 * end, since the store is shared.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Net;
using EVBERA.Core;
using EVBERA.CRM.Core;
using EVBERA.Web.CRM.Classes;
using Newtonsoft.Json.Linq;
using Xunit;

namespace EVBERA.Web.Tests
{
    public class CRMSettingsTests
    {
        private const string Page = "/Products/CRM/Settings.aspx?type=";
        private const string Handler = "/Products/CRM/SettingsHandler.ashx";
        /// <summary>
        /// xUnit builds a new instance of the class for each test, so each test gets its own admin
        /// session.
        /// </summary>
        private readonly Site _admin = new Site("anna");

        public CRMSettingsTests()
        {
            // When the variable is unset, Db keeps the folder it already had.
            Db.DataFolder = Environment.GetEnvironmentVariable("EVBERA_TEST_DATA") ?? Db.DataFolder;
        }

        private static string Unique(string name)
        {
            // Adds a space and 8 characters of a new GUID, so "Size" gives a label such as "Size"
            // plus a space and eight characters, distinct across runs.
            return name + " " + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        /// <summary>Posts an action to the settings handler; returns its answer.</summary>
        private JObject Act(params string[] fields)
        {
            var values = new List<KeyValuePair<string, string>>();
            // fields alternate name and value: Act("action", "deleteTag", "id", "5") posts two
            // pairs, and an odd count throws IndexOutOfRangeException at the last name. A list
            // keeps the pairs in order.
            for (var i = 0; i < fields.Length; i += 2) values.Add(new KeyValuePair<string, string>(fields[i], fields[i + 1]));
            // The reply must be a JSON object, or JObject.Parse throws.
            return JObject.Parse(_admin.Post(Handler, values));
        }

        private static long Id(string sql, params object[] args)
        {
            // Convert.ToInt64 takes whatever numeric type the scalar comes back as, for counts and
            // ids alike; a null scalar gives 0.
            return Convert.ToInt64(Db.Scalar(sql, args));
        }

        [Fact]
        public void SettingsPageLinksEverySectionAndShowsTheFirstForAnUnknownType()
        {
            // An unknown type still answers 200 and falls back to the common section, shown as
            // active with its save button.
            var html = _admin.Get(Page + "nonsense");
            Assert.Equal(HttpStatusCode.OK, _admin.Status);
            // All eleven section links must be present.
            foreach (var type in new[] { "common", "currency", "custom_field", "deal_milestone", "contact_stage", "contact_type", "task_category", "history_category", "tag", "task_template", "web_to_lead" })
                Assert.Contains("Settings.aspx?type=" + type + "\">", html);
            Assert.Contains("<li class=\"active\"><a href=\"/Products/CRM/Settings.aspx?type=common\">", html);
            Assert.Contains("id=\"saveCommonSettings\"", html);
            Assert.Contains("class=\"settings-description\"", html);
        }

        [Fact]
        public void UserGetsTheMessageAndTheHandlerRefusesHim()
        {
            var user = new Site("uli");
            var html = user.Get(Page + "tag");
            // A plain user sees the message instead of the tag list, and the handler answers 403
            // to his post.
            Assert.Contains("Only administrators", html);
            Assert.DoesNotContain("id=\"tagList\"", html);
            user.Post(Handler, new Dictionary<string, string> { { "action", "addTag" }, { "entityType", "1" }, { "title", "x" } });
            Assert.Equal(HttpStatusCode.Forbidden, user.Status);
        }

        [Fact]
        public void CurrencyViewStoresDefaultAndRatesAndConvertsDealAmounts()
        {
            Assert.Contains("<option value=\"ZAR\" >", _admin.Get(Page + "currency"));
            // A non-numeric rate, a zero rate and an unknown default code each give an error.
            Assert.NotNull(Act("action", "saveCurrency", "defaultCurrency", "USD", "rates", "{\"EUR\":\"abc\"}")["error"]);
            Assert.NotNull(Act("action", "saveCurrency", "defaultCurrency", "USD", "rates", "{\"EUR\":\"0\"}")["error"]);
            Assert.NotNull(Act("action", "saveCurrency", "defaultCurrency", "XXX", "rates", "{}")["error"]);
            // The rate given for the default currency itself is dropped, so data.rates has no EUR
            // entry.
            var data = Act("action", "saveCurrency", "defaultCurrency", "EUR", "rates", "{\"GBP\":\"1.2\",\"EUR\":\"5\"}")["data"];
            Assert.Equal("EUR", (string)data["defaultCurrency"]);
            Assert.Equal(1.2m, (decimal)data["rates"]["GBP"]);
            Assert.Null(data["rates"]["EUR"]);
            Assert.Contains("<option value=\"EUR\" selected=selected>", _admin.Get(Page + "currency"));

            // Amounts are multiplied by the stored rate: 10 GBP × 1.2 = 12.
            Assert.Equal(12m, SettingsData.ToDefaultCurrency(10m, "GBP"));
            // The default currency passes unchanged, and a currency without a rate gives null.
            Assert.Equal(10m, SettingsData.ToDefaultCurrency(10m, "EUR"));
            Assert.Null(SettingsData.ToDefaultCurrency(10m, "JPY"));
            // Sets the shared default back to USD with no rates.
            Act("action", "saveCurrency", "defaultCurrency", "USD", "rates", "{}");
        }

        [Fact]
        public void CustomFieldsViewAddsEditsAndDeletesFieldsOfAnEntity()
        {
            var label = Unique("Size");
            // A label of only a space is refused.
            Assert.NotNull(Act("action", "saveField", "entityType", "2", "label", " ", "fieldType", "text")["error"]);
            // data lists the entities, each with its type and items; the new field is found among
            // type 2's items by its unique label.
            var deals = Act("action", "saveField", "entityType", "2", "label", label, "fieldType", "number")["data"].First(e => (int)e["type"] == 2)["items"];
            var field = deals.Single(f => (string)f["label"] == label);
            Assert.Equal("number", (string)field["type"]);
            Assert.Contains(label, _admin.Get(Page + "custom_field"));
            // Saving with an id edits that field, and the new type is checked in the table.
            Act("action", "saveField", "id", (string)field["id"], "label", label + "!", "fieldType", "date");
            Assert.Equal("date", Db.Scalar("SELECT field_type FROM crm_field_description WHERE id = ?", (long)field["id"]));
            Act("action", "deleteField", "id", (string)field["id"]);
            // After deleteField no row with that id remains.
            Assert.Equal(0, Id("SELECT COUNT(*) FROM crm_field_description WHERE id = ?", (long)field["id"]));
        }

        [Fact]
        public void ContactFormChecksStoresAndCardShowsCustomFieldValues()
        {
            // A number field for entity type 1 is inserted directly; the returned id names the
            // form input customField_ID.
            var number = Db.Insert("INSERT INTO crm_field_description (entity_type, label, field_type) VALUES (1, ?, 'number')", Unique("Employees"));
            const string Form = "/Products/CRM/Default.aspx?action=manage";
            var name = Unique("Field person");
            var fields = new Dictionary<string, string> { ["kind"] = "person", ["name"] = name, ["customField_" + number] = "many", ["saveContact"] = "Save" };
            // A non-numeric value re-shows the form with the field and saves no contact.
            Assert.Contains("customField_" + number, _admin.PostBack(Form, _admin.Get(Form), fields));
            Assert.Equal(0, Id("SELECT COUNT(*) FROM crm_contact WHERE name = ?", name));

            fields["customField_" + number] = "12.5";
            // 12.5 passes: the page lands on the new contact's card, which shows the value, and
            // the value is stored as the text 12.5.
            var card = _admin.PostBack(Form, _admin.Get(Form), fields);
            Assert.Contains("?id=", _admin.Url.Query);
            Assert.Contains("12.5", card);
            Assert.Equal("12.5", Db.Scalar("SELECT value FROM crm_field_value WHERE field_id = ?", number));
        }

        [Fact]
        public void MilestoneViewAddsMilestonesAndKeepsThoseDealsUse()
        {
            var title = Unique("Pitch");
            // Probability and color are sent as strings, and the reply lists all milestones.
            var data = Act("action", "saveMilestone", "title", title, "color", "#9fd39b", "probability", "55")["data"];
            var id = (long)data.Single(m => (string)m["title"] == title)["id"];
            // An empty title and a probability of 101 are each refused.
            Assert.NotNull(Act("action", "saveMilestone", "title", "", "probability", "5")["error"]);
            Assert.NotNull(Act("action", "saveMilestone", "title", "x", "probability", "101")["error"]);
            // A deal on the milestone blocks its deletion until that deal is removed.
            var deal = Db.Insert("INSERT INTO crm_deal (title, currency, milestone_id, created, created_by) VALUES ('d', 'USD', ?, '2026-01-01 10:00', 'anna')", id);
            Assert.Contains("cannot be deleted", (string)Act("action", "deleteMilestone", "id", id.ToString())["error"]);
            Db.Execute("DELETE FROM crm_deal WHERE id = ?", deal);
            Assert.Null(Act("action", "deleteMilestone", "id", id.ToString())["error"]);
            // The milestone page shows the color panel.
            Assert.Contains("id=\"colorsPanel\"", _admin.Get(Page + "deal_milestone"));
        }

        [Fact]
        public void ListItemViewDeletesUnusedItemsAndMovesTasksOfAUsedCategory()
        {
            Assert.Contains("id=\"cbx_ChangeContactStatusWithoutAsking\"", _admin.Get(Page + "contact_stage"));
            Assert.Contains("id=\"iconsPanel_3\"", _admin.Get(Page + "task_category"));
            // Saves a list item of the given list type and returns its id, found by title in the
            // returned list.
            Func<int, string, long> add = (type, title) => (long)Act("action", "saveListItem", "listType", type.ToString(), "title", title)["data"].Single(i => (string)i["title"] == title)["id"];

            // Type 2 items are referenced by crm_contact.type_id: an unused one can be deleted,
            // one that a contact uses cannot.
            var unused = add(2, Unique("Reseller"));
            Assert.Null(Act("action", "deleteListItem", "listType", "2", "id", unused.ToString())["error"]);
            var used = add(2, Unique("Investor"));
            Db.Insert("INSERT INTO crm_contact (name, type_id, created, created_by) VALUES ('c', ?, '2026-01-01 10:00', 'anna')", used);
            Assert.Contains("cannot be deleted", (string)Act("action", "deleteListItem", "listType", "2", "id", used.ToString())["error"]);

            // Type 3 items are referenced by crm_task.category_id.
            var category = add(3, Unique("Visit"));
            var other = add(3, Unique("Trip"));
            var task = Db.Insert("INSERT INTO crm_task (title, deadline, category_id, created, created_by) VALUES ('t', '2026-01-01 10:00', ?, 'x', 'anna')", category);
            // An empty title with id 0 gives an error.
            var items = Act("action", "saveListItem", "listType", "3", "id", "0", "title", "")["error"];
            Assert.NotNull(items);
            // Each save returns the whole list with relativeCount, here 1 for the single task that
            // uses the category.
            Assert.Equal(1, (int)Act("action", "saveListItem", "listType", "3", "id", other.ToString(), "title", "Trip x")["data"].Single(i => (long)i["id"] == category)["relativeCount"]);
            // A used category is deleted only when replaceId is given, and its tasks then move to
            // that category.
            Assert.NotNull(Act("action", "deleteListItem", "listType", "3", "id", category.ToString())["error"]);
            Assert.Null(Act("action", "deleteListItem", "listType", "3", "id", category.ToString(), "replaceId", other.ToString())["error"]);
            Assert.Equal(other, Id("SELECT category_id FROM crm_task WHERE id = ?", task));
        }

        [Fact]
        public void TagViewAddsTagsAndDeletesOnlyUnusedOnes()
        {
            var title = Unique("vip");
            // Tag ids are found like custom fields: the entity of type 1 first, then the tag by
            // title.
            var tag = (long)Act("action", "addTag", "entityType", "1", "title", title)["data"].First(e => (int)e["type"] == 1)["items"].Single(t => (string)t["title"] == title)["id"];
            // The same title again is refused.
            Assert.NotNull(Act("action", "addTag", "entityType", "1", "title", title)["error"]);
            var contact = Db.Insert("INSERT INTO crm_contact (name, created, created_by) VALUES ('c', '2026-01-01 10:00', 'anna')");
            Db.Execute("INSERT INTO crm_contact_tag (contact_id, tag_id) VALUES (?, ?)", contact, tag);
            // A tag linked to a contact cannot be deleted until the link is removed.
            Assert.NotNull(Act("action", "deleteTag", "id", tag.ToString())["error"]);
            Db.Execute("DELETE FROM crm_contact_tag WHERE tag_id = ?", tag);
            Assert.Null(Act("action", "deleteTag", "id", tag.ToString())["error"]);
            Assert.Contains("id=\"TagSettingsTabs\"", _admin.Get(Page + "tag"));
        }

        [Fact]
        public void WithoutAskingCheckboxesAndCommonViewStoreTheThreeWaySettings()
        {
            // Each setting has three values: true, false, or an empty string, which reads back as
            // null and is shown as Ask.
            Act("action", "saveSetting", "name", "AddTagToContactGroupAuto", "value", "true");
            Act("action", "saveSetting", "name", "ChangeContactStatusGroupAuto", "value", "");
            // The expected text includes the page's line break and indent, so a change to the
            // markup's whitespace fails this check.
            Assert.Contains("id=\"cbx_AddTagWithoutAsking\"\r\n            checked=\"checked\"", _admin.Get(Page + "tag"));
            // Only the 30 characters after the checkbox id are searched for checked; an empty
            // value leaves the box unchecked. Split throws on a missing id, since index 1 would
            // not exist.
            Assert.DoesNotContain("checked", _admin.Get(Page + "contact_stage").Split(new[] { "cbx_ChangeContactStatusWithoutAsking\"" }, StringSplitOptions.None)[1].Substring(0, 30));
            // Global.TenantSettings is read directly in the test process.
            Assert.Null(Global.TenantSettings.ChangeContactStatusGroupAuto);

            Act("action", "saveSetting", "name", "ChangeContactStatusGroupAuto", "value", "false");
            Assert.False(Global.TenantSettings.ChangeContactStatusGroupAuto);
            var html = _admin.Get(Page + "common");
            // The common page renders both settings as option lists with the stored value
            // selected.
            Assert.Contains("id=\"ChangeContactStatusGroupAuto\" class=\"comboBox\"><option value=\"\">Ask</option><option value=\"true\">Always</option><option value=\"false\" selected=\"selected\">", html);
            Assert.Contains("id=\"AddTagToContactGroupAuto\" class=\"comboBox\"><option value=\"\">Ask</option><option value=\"true\" selected=\"selected\">", html);
            // A name outside the known settings is refused.
            Assert.NotNull(Act("action", "saveSetting", "name", "Other", "value", "true")["error"]);
            // Both settings go back to Ask.
            Act("action", "saveSetting", "name", "ChangeContactStatusGroupAuto", "value", "");
            Act("action", "saveSetting", "name", "AddTagToContactGroupAuto", "value", "");
        }

        [Fact]
        public void TaskTemplateViewSavesTemplatesAndApplyingCountsDeadlinesFromThatDay()
        {
            var title = Unique("Onboarding");
            // A template needs a title, and each task needs a title and a non-negative number of
            // days.
            Assert.NotNull(Act("action", "saveTemplate", "entityType", "1", "title", "", "tasks", "[]")["error"]);
            Assert.NotNull(Act("action", "saveTemplate", "entityType", "1", "title", "x", "tasks", "[{\"title\":\"\",\"days\":1}]")["error"]);
            Assert.NotNull(Act("action", "saveTemplate", "entityType", "1", "title", "x", "tasks", "[{\"title\":\"a\",\"days\":-1}]")["error"]);
            var data = Act("action", "saveTemplate", "entityType", "1", "title", title, "tasks", "[{\"title\":\"Call\",\"categoryId\":8,\"days\":0},{\"title\":\"Mail\",\"days\":7}]")["data"];
            // This reply nests the entity list under data.entities.
            var template = (long)data["entities"].First(e => (int)e["type"] == 1)["items"].Single(t => (string)t["title"] == title)["id"];
            Assert.Contains("id=\"taskTemplateList\"", _admin.Get(Page + "task_template"));

            var contact = (int)Db.Insert("INSERT INTO crm_contact (name, created, created_by) VALUES ('c', '2026-01-01 10:00', 'anna')");
            // Applying a contact template to a deal adds nothing and returns 0.
            Assert.Equal(0, TaskTemplates.Apply(template, EntityType.Deal, contact, contact, DateTime.Now));
            // Deadlines count from the given day: 0 days keeps that day and 7 days gives a week
            // later, in the next month, and the time of day is not kept.
            Assert.Equal(2, TaskTemplates.Apply(template, EntityType.Contact, contact, contact, new DateTime(2026, 2, 25, 9, 30, 0)));
            // A missing category is written as "-", so each task fits one string.
            var tasks = Db.Query("SELECT title, deadline, category_id FROM crm_task WHERE entity_type = 1 AND entity_id = ? ORDER BY id", r => r.GetString(0) + " " + r.GetString(1) + " " + (r.IsDBNull(2) ? "-" : r.GetInt64(2).ToString()), contact);
            // Call keeps category 8; Mail has none.
            Assert.Equal(new[] { "Call 2026-02-25 8", "Mail 2026-03-04 -" }, tasks);

            var card = "/Products/CRM/Default.aspx?id=" + contact;
            // Applying from the contact card adds the two tasks again, making 4.
            _admin.PostBack(card, _admin.Get(card), new Dictionary<string, string> { ["taskTemplateId"] = template.ToString(), ["applyTaskTemplate"] = "Apply" });
            Assert.Equal(4, Id("SELECT COUNT(*) FROM crm_task WHERE entity_type = 1 AND entity_id = ?", contact));
        }

        [Fact]
        public void WebToLeadViewWritesTheFormAndTheHandlerCreatesTheContact()
        {
            Assert.Contains("/Products/CRM/WebToLead.ashx", _admin.Get(Page + "web_to_lead"));
            var visitor = new Site(null, false);
            visitor.Post("/Products/CRM/WebToLead.ashx", new Dictionary<string, string> { { "name", " " }, { "email", "a@b.c" } });
            // A blank name is refused with 400.
            Assert.Equal(HttpStatusCode.BadRequest, visitor.Status);

            var name = Unique("Lead");
            var tag = Unique("web");
            visitor.Post("/Products/CRM/WebToLead.ashx", new[]
            {
                new KeyValuePair<string, string>("name", name), new KeyValuePair<string, string>("email", "lead@example.org"),
                new KeyValuePair<string, string>("company", name + " Ltd"), new KeyValuePair<string, string>("tag", tag),
                new KeyValuePair<string, string>("returnUrl", "http://127.0.0.1/thanks")
            });
            // A valid lead answers with a redirect.
            Assert.Equal(HttpStatusCode.Redirect, visitor.Status);
            // The lead becomes a person, not a company, with the posted email.
            var contact = Id("SELECT id FROM crm_contact WHERE name = ? AND is_company = 0 AND email = 'lead@example.org'", name);
            // The company field gives a second contact, linked through company_id.
            Assert.Equal(name + " Ltd", Db.Scalar("SELECT c.name FROM crm_contact p JOIN crm_contact c ON c.id = p.company_id WHERE p.id = ?", contact));
            // The tag is linked to the contact exactly once.
            Assert.Equal(1, Id("SELECT COUNT(*) FROM crm_contact_tag ct JOIN crm_tag t ON t.id = ct.tag_id WHERE ct.contact_id = ? AND t.title = ?", contact, tag));
        }
    }
}
