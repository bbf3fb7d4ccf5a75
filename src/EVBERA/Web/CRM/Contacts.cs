/*
 * Serves the contacts page, choosing from the query string between a contact list, a contact card
 * and an add/edit form. The list filters by contact type or search text. The card handles its own
 * posts first (delete, apply a task template), then shows details, custom fields, a company's
 * persons, deals, calls and tasks. The form reads and validates the posted fields, saves the
 * contact, its tags and custom fields, and on an edited company passes a changed status and new
 * tags on to its persons, as tenant settings or the form's checkboxes decide.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web.UI.WebControls;
using EVBERA.Core;
using EVBERA.CRM.Core;
using EVBERA.Web.CRM.Classes;
using EVBERA.Web.CRM.Resources;

namespace EVBERA.Web.CRM
{
    /// <summary>
    /// Contacts (Default.aspx): the list (?type=ID, ?search=TEXT), the card (?id=ID) and the form
    /// (?action=manage[&amp;id=ID]).
    /// </summary>
    public class Contacts : CRMBasePage
    {
        /// <summary>
        /// Set only when a card is shown, to the shown contact's id.
        /// </summary>
        protected HiddenField _ctrlContactID;

        /// <summary>
        /// The base of every link on this page. Query parameters are appended to it.
        /// </summary>
        private string ListUrl { get { return ResolveUrl("~/Products/CRM/Default.aspx"); } }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            SetTitleBar(CRMContactResource.AllContacts, ListUrl + "?action=manage", CRMContactResource.CreateContact);
            // The checks run in order. An id that names no contact shows a message even with
            // action=manage. The form with no id adds a new contact, and a page with neither an id
            // nor action=manage shows the list.
            var id = QueryId("id");
            var contact = id > 0 ? ContactData.Get(id) : null;
            if (id > 0 && contact == null)
                Write(Message(CRMContactResource.ContactNotFound));
            else if (Request.QueryString["action"] == "manage")
                ShowForm(contact);
            else if (contact != null)
                ShowCard(contact);
            else
                ShowList();
        }

        private void ShowList()
        {
            var typeId = QueryId("type");
            // A missing search parameter becomes the empty string, and the text is trimmed.
            var search = (Request.QueryString["search"] ?? "").Trim();
            var filter = new StringBuilder("<div class=\"crm-filter\">");
            filter.Append(Link(ListUrl, CRMContactResource.AllTypes));
            // The current type is found by comparing each item's key text with typeId as text. It
            // is shown in bold rather than as a link.
            foreach (var type in ListData.GetItems(ListType.ContactType))
                filter.Append(" | ").Append(type.Key == typeId.ToString() ? "<b>" + Enc(type.Value) + "</b>" : Link(ListUrl + "?type=" + type.Key, type.Value));
            // The search button builds a URL holding only the search parameter, so a search drops
            // any type filter.
            filter.AppendFormat("</div><div class=\"crm-search\"><input type=\"text\" id=\"contactSearch\" value=\"{0}\" /> " +
                "<input type=\"button\" class=\"button\" value=\"{1}\" onclick=\"location.href='{2}?search='+encodeURIComponent(document.getElementById('contactSearch').value)\" /></div>",
                Enc(search), Enc(CRMContactResource.Search), ListUrl);
            Write(filter.ToString());
            // The company column links to the company's own card, and stays empty for contacts
            // with no company.
            Write(Table(
                new[] { CRMContactResource.Name, CRMContactResource.Company, CRMContactResource.Email, CRMContactResource.Phone, CRMContactResource.ContactType, CRMContactResource.ContactStatus },
                ContactData.GetList(typeId, search).Select(c => new[]
                {
                    Link(ListUrl + "?id=" + c.ID, c.Name), c.CompanyID.HasValue ? Link(ListUrl + "?id=" + c.CompanyID, c.CompanyName) : "",
                    Enc(c.Email), Enc(c.Phone), Enc(c.TypeTitle), Enc(c.StatusTitle),
                }),
                CRMContactResource.NoContacts));
        }

        private void ShowCard(Contact contact)
        {
            // A delete post is handled before anything is rendered. The return after the redirect
            // keeps the rest of the card from running for a deleted contact.
            if (Posted("deleteContact"))
            {
                ContactData.Delete(contact.ID);
                Response.Redirect(ListUrl);
                return;
            }
            // Runs before the card is built so that tasks created from a template already appear
            // in the task list added at the end. The contact's id is passed both as the entity id
            // and as the task's contact.
            TaskTemplates.ApplyPosted(Request.Form, EntityType.Contact, contact.ID, contact.ID);
            _ctrlContactID.Value = contact.ID.ToString();
            Title = Enc(contact.Name);
            var html = new StringBuilder("<div class=\"crm-card\"><h2>" + Enc(contact.Name) + "</h2><table class=\"crm-details\">");
            // Each pair holds a label, HTML-encoded when written below, and a value that is
            // already HTML: encoded text or a link.
            foreach (var detail in new[]
            {
                new[] { CRMContactResource.Kind, Enc(contact.IsCompany ? CRMContactResource.CompanyKind : CRMContactResource.PersonKind) },
                new[] { CRMContactResource.Company, contact.CompanyID.HasValue ? Link(ListUrl + "?id=" + contact.CompanyID, contact.CompanyName) : "" },
                new[] { CRMContactResource.Email, Enc(contact.Email) },
                new[] { CRMContactResource.Phone, Enc(contact.Phone) },
                new[] { CRMContactResource.ContactType, Enc(contact.TypeTitle) },
                new[] { CRMContactResource.ContactStatus, Enc(contact.StatusTitle) },
                new[] { CRMContactResource.Tags, Enc(string.Join(", ", ContactData.GetTags(contact.ID))) },
                new[] { CRMContactResource.Created, Enc(contact.Created + ", " + CoreContext.GetUserName(contact.CreatedBy)) },
            })
                html.AppendFormat("<tr><th>{0}</th><td>{1}</td></tr>", Enc(detail[0]), detail[1]);
            // The edit link opens the form for this contact. The delete button posts
            // deleteContact, which is handled at the top of this method.
            html.Append("</table><p>").Append(Link(ListUrl + "?action=manage&id=" + contact.ID, CRMCommonResource.Edit)).Append(" ")
                .Append(Submit("deleteContact", CRMCommonResource.Delete, CRMContactResource.DeleteContactConfirm)).Append("</p>")
                .Append(CustomFields.RenderValues(EntityType.Contact, contact.ID)).Append(TaskTemplates.RenderOffer(EntityType.Contact)).Append("</div>");
            // Only a company has a persons table.
            if (contact.IsCompany)
                html.Append(Header(CRMContactResource.Persons)).Append(Table(
                    new[] { CRMContactResource.Name, CRMContactResource.Email, CRMContactResource.Phone, CRMContactResource.ContactStatus },
                    ContactData.GetPersons(contact.ID).Select(p => new[] { Link(ListUrl + "?id=" + p.ID, p.Name), Enc(p.Email), Enc(p.Phone), Enc(p.StatusTitle) }),
                    CRMContactResource.NoPersons));
            html.Append(Header(CRMCommonResource.Deals)).Append(Table(
                new[] { CRMDealResource.DealTitle, CRMDealResource.Amount, CRMDealResource.Milestone },
                DealData.GetByContact(contact.ID).Select(d => new[] { Link(ResolveUrl("~/Products/CRM/Deals.aspx?id=") + d.ID, d.Title), Enc(Deals.AmountText(d)), Enc(d.MilestoneTitle) }),
                CRMDealResource.NoDeals));
            html.Append(Header(CRMCommonResource.Calls)).Append(Table(
                new[] { CRMCallResource.Date, CRMCallResource.Number, CRMCallResource.Direction, CRMCallResource.Duration, CRMCallResource.Result },
                CallData.GetList(contact.ID).Select(c => new[] { Enc(c.Date), Enc(c.Number), Enc(Calls.DirectionText(c.Direction)), Enc(Calls.DurationText(c.Duration)), Enc(c.Answered ? CRMCallResource.Answered : CRMCallResource.Missed) }),
                CRMCallResource.NoCalls));
            Write(html.ToString());
            // The task list is written after the card's HTML, so it appears below it. It covers
            // tasks of this contact and tasks naming it.
            AddTaskList(EntityType.Contact, contact.ID, contact.ID);
        }

        private void ShowForm(Contact contact)
        {
            var settings = Global.TenantSettings;
            string message = null;
            if (Posted("saveContact"))
            {
                // old keeps the stored contact, or null for a new one, so its status and tags can
                // be compared after contact is replaced by the posted values.
                var old = contact;
                contact = ReadForm(contact);
                // Splits the tags on commas, trims them, drops empty ones and removes exact
                // duplicates. For example, "a, b,,a" gives ["a", "b"].
                var tags = Field("tags").Split(',').Select(t => t.Trim()).Where(t => t != "").Distinct().ToList();
                // An empty name is reported first. Custom fields are only checked when the name is
                // present.
                message = contact.Name == "" ? CRMContactResource.EmptyName : CustomFields.Check(EntityType.Contact, Request.Form);
                if (message == null)
                {
                    // Read before SetTags replaces the stored tags, because the new-tag difference
                    // further on needs the old set.
                    var oldTags = old == null ? new List<string>() : ContactData.GetTags(old.ID);
                    contact.ID = ContactData.Save(contact);
                    ContactData.SetTags(contact.ID, tags);
                    CustomFields.Save(EntityType.Contact, contact.ID, Request.Form);
                    // Passing changes to persons only happens when an existing company is edited.
                    // Here newTags holds only the tags that were not there before.
                    if (contact.IsCompany && old != null)
                        ApplyToPersons(contact, old.StatusID != contact.StatusID, tags.Except(oldTags).ToList(), settings);
                    Response.Redirect(ListUrl + "?id=" + contact.ID);
                    return;
                }
            }
            // After a failed post, contact holds the posted values, so the form shows what was
            // entered.
            var isCompany = contact != null && contact.IsCompany;
            // A failed post of a new contact leaves ID at 0, so the heading still reads as create.
            var html = new StringBuilder("<div class=\"crm-form\"><h2>" + Enc(contact == null || contact.ID == 0 ? CRMContactResource.CreateContact : CRMContactResource.EditContact) + "</h2>");
            if (message != null) html.Append(Message(message));
            html.Append(Row(CRMContactResource.Kind, string.Format(
                "<label><input type=\"radio\" name=\"kind\" value=\"person\"{0} /> {1}</label> <label><input type=\"radio\" name=\"kind\" value=\"company\"{2} /> {3}</label>",
                isCompany ? "" : " checked=\"checked\"", Enc(CRMContactResource.PersonKind), isCompany ? " checked=\"checked\"" : "", Enc(CRMContactResource.CompanyKind))));
            html.Append(Row(CRMContactResource.Name, TextBox("name", contact?.Name)));
            // A contact is left out of its own company choices.
            html.Append(Row(CRMContactResource.CompanyForPerson, Select("company",
                ContactData.GetCompanies().Where(c => contact == null || c.ID != contact.ID).Select(c => new KeyValuePair<string, string>(c.ID.ToString(), c.Name)),
                contact?.CompanyID?.ToString(), "")));
            html.Append(Row(CRMContactResource.Email, TextBox("email", contact?.Email, "email")));
            html.Append(Row(CRMContactResource.Phone, TextBox("phone", contact?.Phone)));
            html.Append(Row(CRMContactResource.ContactType, Select("type", ListData.GetItems(ListType.ContactType), contact?.TypeID?.ToString(), "")));
            html.Append(Row(CRMContactResource.ContactStatus, Select("status", ListData.GetItems(ListType.ContactStatus), contact?.StatusID?.ToString(), "")));
            html.Append(CustomFields.RenderInputs(EntityType.Contact, contact?.ID ?? 0));
            // After a failed post the posted tag text is shown again. Otherwise the stored tags
            // are shown, or nothing for a new contact.
            html.Append(Row(CRMContactResource.TagsCommaSeparated, TextBox("tags",
                message != null ? Field("tags") : contact == null ? "" : string.Join(", ", ContactData.GetTags(contact.ID)))));
            // The checkboxes appear only when an existing company is edited and the matching
            // tenant setting is unset (null). Once a setting is set, it decides on its own.
            if (isCompany && contact.ID > 0)
            {
                if (!settings.ChangeContactStatusGroupAuto.HasValue)
                    html.Append(Row("", "<label><input type=\"checkbox\" name=\"statusToPersons\" /> " + Enc(CRMContactResource.ChangeStatusOfPersons) + "</label>"));
                if (!settings.AddTagToContactGroupAuto.HasValue)
                    html.Append(Row("", "<label><input type=\"checkbox\" name=\"tagsToPersons\" /> " + Enc(CRMContactResource.AddTagsToPersons) + "</label>"));
            }
            html.Append("<p>").Append(Submit("saveContact", CRMCommonResource.Save)).Append(" ")
                .Append(Link(contact == null || contact.ID == 0 ? ListUrl : ListUrl + "?id=" + contact.ID, CRMCommonResource.Cancel)).Append("</p></div>");
            Write(html.ToString());
        }

        /// <summary>
        /// Builds a contact from the posted fields. A company is only read for a person, and a
        /// select value that is not a number becomes null. The id and creator come from old, and a
        /// new contact takes the current user as its creator.
        /// </summary>
        private Contact ReadForm(Contact old)
        {
            int typeId, statusId, companyId;
            var isCompany = Field("kind") == "company";
            return new Contact
            {
                ID = old == null ? 0 : old.ID, IsCompany = isCompany, Name = Field("name"),
                CompanyID = !isCompany && int.TryParse(Field("company"), out companyId) ? companyId : (int?)null,
                Email = Field("email"), Phone = Field("phone"),
                TypeID = int.TryParse(Field("type"), out typeId) ? typeId : (int?)null,
                StatusID = int.TryParse(Field("status"), out statusId) ? statusId : (int?)null,
                CreatedBy = old == null ? CoreContext.CurrentUser.ID : old.CreatedBy,
            };
        }

        /// <summary>
        /// A company's new status and new tags go to its persons when the tenant settings say so
        /// (true), or, when they leave it open (null), when the form's checkbox asks for it.
        /// </summary>
        private void ApplyToPersons(Contact company, bool statusChanged, List<string> newTags, TenantSettings settings)
        {
            var persons = ContactData.GetPersons(company.ID);
            // Because != binds tighter than ??, a set value of the setting decides on its own.
            // Only a null setting falls back to whether the statusToPersons checkbox was posted.
            // Each person then takes the company's status, which may be null.
            if (statusChanged && (settings.ChangeContactStatusGroupAuto ?? Request.Form["statusToPersons"] != null))
                foreach (var person in persons) ContactData.SetStatus(person.ID, company.StatusID);
            // Only tags new to the company are added, and each is added to every person with the
            // same fall-back from the setting to the tagsToPersons checkbox.
            if (newTags.Count > 0 && (settings.AddTagToContactGroupAuto ?? Request.Form["tagsToPersons"] != null))
                foreach (var person in persons)
                    foreach (var tag in newTags) ContactData.AddTag(person.ID, tag);
        }
    }
}
