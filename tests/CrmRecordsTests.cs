/*
 * End-to-end tests drive the CRM pages through a Site client signed in as a named account. Each
 * test fetches a page, posts its form back with chosen fields, then reads the resulting HTML or
 * URL to check contacts, deals, phone calls and tasks. Save and CreateContact turn a form post
 * into a record id by reading the id query value of the page the client ends on. Option maps a
 * visible option title to its value, so tests never hard-code stored ids, and Unique keeps names
 * from separate runs apart. One test rewrites tenant settings and restores the copy it loaded in a
 * finally block.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Text.RegularExpressions;
using System.Web;
using EVBERA.Core;
using EVBERA.Web.CRM.Classes;
using Xunit;

namespace EVBERA.Web.Tests
{
    public class CrmRecordsTests
    {
        /// <summary>
        /// Both paths carry no query of their own, so callers append one starting with ?.
        /// </summary>
        private const string Contacts = "/Products/CRM/Default.aspx";
        private const string Deals = "/Products/CRM/Deals.aspx";

        private static string Unique(string name)
        {
            // Adds a space and the first eight hex digits of a fresh GUID, so names from repeated
            // runs against the same data stay distinct but still readable in HTML assertions.
            return name + " " + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        /// <summary>Posts the page's form with the fields over it; returns the record id the response's URL names (0: none).</summary>
        private static int Save(Site site, string path, string button, Dictionary<string, string> fields)
        {
            // The form is fetched first because PostBack builds its post from that page's HTML
            // together with the overriding fields.
            var html = site.Get(path);
            // Adds the button to the caller's dictionary, which is changed in place, so the post
            // reads as a click on that button.
            fields[button] = "Save";
            site.PostBack(path, html, fields);
            // The id is read from the query of the page the client ends on after the post.
            var id = HttpUtility.ParseQueryString(site.Url.Query)["id"];
            // A saved record ends on a view URL such as ?id=42, while a refused form stays on
            // ?action=manage, even with &id=42 when editing, so any action= in the query or a
            // missing id gives 0. int.Parse throws if id is present but not a number.
            return site.Url.Query.Contains("action=") || id == null ? 0 : int.Parse(id);
        }

        /// <summary>
        /// Every listed field is posted, empty where the caller gives nothing, so an unset field is
        /// sent blank rather than left as the form had it.
        /// </summary>
        private static int CreateContact(Site site, string name, string kind = "person", string phone = "", string tags = "", string company = "", string status = "", string type = "")
        {
            return Save(site, Contacts + "?action=manage", "saveContact", new Dictionary<string, string>
            {
                ["kind"] = kind, ["name"] = name, ["phone"] = phone, ["tags"] = tags, ["company"] = company, ["status"] = status, ["type"] = type,
            });
        }

        /// <summary>The value of the option with this title in the select of that name.</summary>
        private static string Option(string html, string select, string title)
        {
            // Without Singleline the lazy match can't cross a line break, so the select must open
            // and close on one line, and the first select of that name wins. A missing select
            // gives an empty list and therefore an empty value.
            var list = Regex.Match(html, "<select name=\"" + select + "\">(.*?)</select>").Groups[1].Value;
            // The title is escaped and must be the option's whole text; other attributes such as
            // selected may follow the value.
            return Regex.Match(list, "<option value=\"([^\"]*)\"[^>]*>" + Regex.Escape(title) + "</option>").Groups[1].Value;
        }

        private static string TaskField(string html, string name)
        {
            // Task controls carry a generated prefix ending in taskList$, so the full posted name
            // is looked up in the current page rather than written out.
            return Site.NameEndingWith(html, "taskList$" + name);
        }

        [Fact]
        public void ContactIsCreatedShownEditedAndDeleted()
        {
            var site = new Site("uli");
            var name = Unique("Pat Person");
            // Tags go in unsorted, with a space after the comma.
            var id = CreateContact(site, name, phone: "0301234", tags: "vip, north");
            var html = site.Get(Contacts + "?id=" + id);
            Assert.Contains("<h2>" + name + "</h2>", html);
            // The card shows the tags sorted alphabetically.
            Assert.Contains("north, vip", html);
            Assert.Contains("value=\"" + id + "\"", html);

            // An edit that posts only the name still saves and lands on the same record, so Save
            // returns the same id instead of 0.
            Assert.Equal(id, Save(site, Contacts + "?action=manage&id=" + id, "saveContact", new Dictionary<string, string> { ["name"] = name + " Jr" }));
            Assert.Contains(name + " Jr", site.Get(Contacts + "?id=" + id));

            html = site.Get(Contacts + "?id=" + id);
            site.PostBack(Contacts + "?id=" + id, html, new Dictionary<string, string> { ["deleteContact"] = "Delete" });
            // After deletion the client ends on the bare list path with an empty query.
            Assert.Equal(Contacts, site.Url.AbsolutePath + site.Url.Query);
            Assert.Contains("was not found", site.Get(Contacts + "?id=" + id));
        }

        [Fact]
        public void ContactFormRefusesEmptyName()
        {
            var site = new Site("anna");
            // A whitespace-only name counts as empty: the post stays on the manage form, so Save
            // returns 0.
            Assert.Equal(0, CreateContact(site, "  ", phone: "999"));
            // Posted directly rather than through Save to keep the response HTML, which must show
            // the error and keep the typed phone.
            var html = site.PostBack(Contacts + "?action=manage", site.Get(Contacts + "?action=manage"),
                new Dictionary<string, string> { ["name"] = "", ["phone"] = "555", ["saveContact"] = "Save" });
            Assert.Contains("Enter a name.", html);
            Assert.Contains("value=\"555\"", html);
        }

        [Fact]
        public void ContactListFiltersByTypeAndSearch()
        {
            var site = new Site("anna");
            // One copy of the form supplies the option values for both contacts and for the type
            // filter below.
            var form = site.Get(Contacts + "?action=manage");
            var word = Unique("Zed");
            CreateContact(site, word + " Client", type: Option(form, "type", "Client"));
            CreateContact(site, word + " Partner", type: Option(form, "type", "Partner"));

            // The word is searched lower-cased yet both contacts are found, so matching ignores
            // case; the Pat Person check shows that contacts without the word are left out.
            var html = site.Get(Contacts + "?search=" + HttpUtility.UrlEncode(word.ToLowerInvariant()));
            Assert.Contains(word + " Client", html);
            Assert.Contains(word + " Partner", html);
            Assert.DoesNotContain(">Pat Person", html);

            html = site.Get(Contacts + "?type=" + Option(form, "type", "Partner"));
            Assert.Contains(word + " Partner", html);
            Assert.DoesNotContain(word + " Client", html);
        }

        [Fact]
        public void CompanyStatusAndNewTagsGoToPersonsAsTheSettingsSay()
        {
            // Points Db at the folder named by EVBERA_TEST_DATA before loading, so the settings
            // below are read from and written to that folder.
            Db.DataFolder = Environment.GetEnvironmentVariable("EVBERA_TEST_DATA");
            // The untouched settings are kept so the finally block can put them back whatever the
            // cases leave behind.
            var stored = TenantSettings.Load();
            var site = new Site("anna");
            var form = site.Get(Contacts + "?action=manage");
            // Every company and person starts as Cold, so a status passed on from the company
            // shows as a change on the person.
            var cold = Option(form, "status", "Cold");
            try
            {
                // setting (null: ask), checkbox ticked, status to give, tag to give, whether the persons get them
                foreach (var c in new[] { new object[] { null, true, "Warm", "t1", true }, new object[] { null, false, "Hot", "t2", false },
                                          new object[] { true, false, "Warm", "t3", true }, new object[] { false, true, "Hot", "t4", false } })
                {
                    var settings = TenantSettings.Load();
                    // Both settings get the same value each round; null leaves the choice to the
                    // checkboxes on the company form, while true or false decides without them.
                    settings.ChangeContactStatusGroupAuto = settings.AddTagToContactGroupAuto = (bool?)c[0];
                    settings.Save();
                    var company = CreateContact(site, Unique("Acme"), kind: "company", status: cold);
                    // The person is linked to the company by posting the company's id in its
                    // company field.
                    var person = CreateContact(site, Unique("Emp"), company: company.ToString(), status: cold);
                    var edit = site.Get(Contacts + "?action=manage&id=" + company);
                    // The two checkboxes are on the company's edit form exactly when the setting
                    // is null.
                    Assert.Equal(c[0] == null, edit.Contains("name=\"statusToPersons\"") && edit.Contains("name=\"tagsToPersons\""));
                    var fields = new Dictionary<string, string> { ["status"] = Option(form, "status", (string)c[2]), ["tags"] = (string)c[3], ["saveContact"] = "Save" };
                    // Checkboxes are posted as on only when ticked; unticked ones are left out of
                    // the post.
                    if ((bool)c[1]) fields["statusToPersons"] = fields["tagsToPersons"] = "on";
                    site.PostBack(Contacts + "?action=manage&id=" + company, edit, fields);
                    var card = site.Get(Contacts + "?id=" + person);
                    // Trace: the last case has the setting false with both boxes ticked and
                    // expects the person to keep Cold, so a set value outranks the checkbox; the
                    // third case, true with nothing ticked, still gives the person Warm and t3.
                    Assert.Equal((bool)c[4], card.Contains("<th>Status</th><td>" + c[2] + "</td>"));
                    Assert.Equal((bool)c[4], card.Contains("<th>Tags</th><td>" + c[3] + "</td>"));
                }
            }
            finally
            {
                // Restores the settings loaded before the loop, also after a failed assertion.
                stored.Save();
            }
        }

        [Fact]
        public void DealIsCreatedListedByMilestoneShownAndDeleted()
        {
            var site = new Site("uli");
            var form = site.Get(Deals + "?action=manage");
            // The new-deal form preselects USD, while the post below sends EUR.
            Assert.Matches("<option value=\"USD\" selected=\"selected\">", form);
            var title = Unique("Big deal");
            var proposal = Option(form, "milestone", "Proposal");
            // The amount 1250.5 is posted with a dot and the card is expected to show 1,250.50
            // EUR: grouped thousands, two decimals, then the posted currency.
            var id = Save(site, Deals + "?action=manage", "saveDeal", new Dictionary<string, string>
                { ["title"] = title, ["amount"] = "1250.5", ["currency"] = "EUR", ["milestone"] = proposal, ["expectedClose"] = "2030-01-31" });
            Assert.Contains("1,250.50 EUR", site.Get(Deals + "?id=" + id));
            // The milestone filter lists the deal under Proposal and not under Won.
            Assert.Contains(title, site.Get(Deals + "?milestone=" + proposal));
            Assert.DoesNotContain(title, site.Get(Deals + "?milestone=" + Option(form, "milestone", "Won")));

            var html = site.Get(Deals + "?id=" + id);
            site.PostBack(Deals + "?id=" + id, html, new Dictionary<string, string> { ["deleteDeal"] = "Delete" });
            // The deleted title is gone from the unfiltered deal list.
            Assert.DoesNotContain(title, site.Get(Deals));
        }

        [Fact]
        public void DealFormRefusesEmptyTitleAndAmountThatIsNoNumber()
        {
            var site = new Site("anna");
            var html = site.Get(Deals + "?action=manage");
            // The second post reuses the HTML of the refused form, so a refused page can be posted
            // again as it is.
            html = site.PostBack(Deals + "?action=manage", html, new Dictionary<string, string> { ["title"] = "", ["amount"] = "5", ["saveDeal"] = "Save" });
            Assert.Contains("Enter a title.", html);
            var title = Unique("Odd deal");
            // 12abc is refused as a whole even though it starts with digits, and no deal with that
            // title is stored.
            html = site.PostBack(Deals + "?action=manage", html, new Dictionary<string, string> { ["title"] = title, ["amount"] = "12abc", ["saveDeal"] = "Save" });
            Assert.Contains("The amount must be a number.", html);
            Assert.DoesNotContain(title, site.Get(Deals));
        }

        [Fact]
        public void ReportedCallIsStoredUnderTheContactWhosePhoneMatches()
        {
            var site = new Site("anna");
            // A random six-digit end keeps the number apart from other runs; the stored phone
            // keeps its +, spaces and parentheses.
            var phone = "+49 (30) " + new Random().Next(100000, 999999);
            var name = Unique("Caller");
            var id = CreateContact(site, name, phone: phone);
            // A Site created without an account name posts the call report to the telephony
            // handler.
            var service = new Site();
            // Only digits are reported, for example +49 (30) 123456 becomes 4930123456, so the
            // handler has to match the contact despite the formatting stored on it.
            var digits = Regex.Replace(phone, "[^0-9]", "");
            service.Post("/Products/CRM/HttpHandlers/telephony.ashx", new Dictionary<string, string> { ["number"] = digits, ["direction"] = "out", ["duration"] = "75", ["answered"] = "false" });
            Assert.Equal(HttpStatusCode.OK, service.Status);
            // Prefixing 1 gives a number that matches no contact; this report has no direction or
            // answered value and is still stored.
            service.Post("/Products/CRM/HttpHandlers/telephony.ashx", new Dictionary<string, string> { ["number"] = "1" + digits, ["duration"] = "3" });

            var html = site.Get("/Products/CRM/Calls.aspx?contact=" + id);
            // A duration of 75 seconds shows as 0:01:15, direction out as Outgoing and answered
            // false as Missed, with the contact linked by id.
            Assert.Contains("<td>" + digits + "</td><td><a href=\"/Products/CRM/Default.aspx?id=" + id + "\">" + name + "</a></td><td>Outgoing</td><td>0:01:15</td><td>Missed</td>", html);
            Assert.DoesNotContain("1" + digits, html);
            // The unmatched call appears in the full call list with an empty contact cell.
            Assert.Contains("<td>1" + digits + "</td><td></td>", site.Get("/Products/CRM/Calls.aspx"));
            Assert.Contains(digits, site.Get(Contacts + "?id=" + id));

            // A report with an empty number is refused with 400.
            service.Post("/Products/CRM/HttpHandlers/telephony.ashx", new Dictionary<string, string> { ["number"] = "", ["duration"] = "3" });
            Assert.Equal(HttpStatusCode.BadRequest, service.Status);
        }

        [Fact]
        public void TasksAreAddedMarkedOverdueFilteredClosedAndReopened()
        {
            var site = new Site("uli");
            var contact = CreateContact(site, Unique("Tasked"));
            var path = Contacts + "?id=" + contact;
            var html = site.Get(path);
            // Before any task exists, the page offers no open filter value.
            Assert.DoesNotContain("value=\"open\"", html);
            // Each task post looks up control names in the latest response, because every PostBack
            // returns the HTML the next post has to be built from.
            html = site.PostBack(path, html, new Dictionary<string, string> { [TaskField(html, "title")] = "", [TaskField(html, "add")] = "Add" });
            Assert.Contains("Enter a title for the task.", html);

            html = site.PostBack(path, html, new Dictionary<string, string> { [TaskField(html, "title")] = "Call back", [TaskField(html, "deadline")] = "2020-05-01", [TaskField(html, "add")] = "Add" });
            html = site.PostBack(path, html, new Dictionary<string, string> { [TaskField(html, "title")] = "Send offer", [TaskField(html, "deadline")] = "2099-05-01", [TaskField(html, "add")] = "Add" });
            // Only the task whose deadline has passed is flagged overdue; the far-future one is
            // not.
            Assert.Contains("2020-05-01 (overdue)", html);
            Assert.DoesNotContain("2099-05-01 (overdue)", html);
            // The assignee shown is the display name of the signed-in account.
            Assert.Contains("Uli User", html);

            // Finds the close button in the Call back row; its name and its value, the task id,
            // are posted as the click. Without Singleline the row has to sit on one line.
            var close = Regex.Match(html, "Call back</td>.*?name=\"([^\"]*taskList\\$close)\" value=\"(\\d+)\"");
            html = site.PostBack(path, html, new Dictionary<string, string> { [close.Groups[1].Value] = close.Groups[2].Value });
            // A closed task is struck through and no longer flagged overdue.
            Assert.Contains("<s>Call back</s>", html);
            Assert.DoesNotContain("2020-05-01 (overdue)", html);

            // The filter is a posted field, and each filtered page is the base for the next post.
            html = site.PostBack(path, html, new Dictionary<string, string> { [TaskField(html, "filter")] = "open" });
            Assert.DoesNotContain("Call back", html);
            Assert.Contains("Send offer", html);
            html = site.PostBack(path, html, new Dictionary<string, string> { [TaskField(html, "filter")] = "closed" });
            Assert.Contains("Call back", html);
            Assert.DoesNotContain("Send offer", html);

            // Reopening happens while the closed filter is on, so the reopened task drops out of
            // view; switching to open shows it flagged overdue again.
            html = site.PostBack(path, html, new Dictionary<string, string> { [TaskField(html, "reopen")] = close.Groups[2].Value });
            Assert.DoesNotContain("Call back", html);
            html = site.PostBack(path, html, new Dictionary<string, string> { [TaskField(html, "filter")] = "open" });
            Assert.Contains("2020-05-01 (overdue)", html);
        }

        [Fact]
        public void DealTasksShowUnderTheDealAndItsContact()
        {
            var site = new Site("anna");
            var contactName = Unique("Buyer");
            var contact = CreateContact(site, contactName);
            // The deal is linked to the contact by posting the contact's id in its contact field.
            var deal = Save(site, Deals + "?action=manage", "saveDeal", new Dictionary<string, string> { ["title"] = Unique("Sale"), ["contact"] = contact.ToString(), ["amount"] = "3" });
            var html = site.Get(Deals + "?id=" + deal);
            Assert.Contains(contactName, html);
            // A task added on the deal page shows on the contact's page with a link back to the
            // deal.
            site.PostBack(Deals + "?id=" + deal, html, new Dictionary<string, string> { [TaskField(html, "title")] = "Deal task", [TaskField(html, "add")] = "Add" });
            html = site.Get(Contacts + "?id=" + contact);
            Assert.Contains("Deal task", html);
            Assert.Contains("href=\"/Products/CRM/Deals.aspx?id=" + deal + "\"", html);
        }
    }
}
