/*
 * Serves the deals page in three modes chosen from the query string: a list filtered by milestone,
 * one deal's card, and a create or edit form. OnLoad resolves the id first, so an unknown id shows
 * a not-found message instead of any mode. The card and the form handle their own postbacks:
 * delete and a successful save end in a redirect, while a failed save redraws the form from the
 * posted values. AmountText is public and static and shows an amount in its own currency plus its
 * value in the tenant's default currency.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using EVBERA.Core;
using EVBERA.CRM.Core;
using EVBERA.Web.CRM.Classes;
using EVBERA.Web.CRM.Resources;

namespace EVBERA.Web.CRM
{
    /// <summary>
    /// Deals (Deals.aspx): the list (?milestone=ID), the card (?id=ID) and the form
    /// (?action=manage[&amp;id=ID]).
    /// </summary>
    public class Deals : CRMBasePage
    {
        /// <summary>
        /// Every link and redirect on this page builds on this resolved path plus a query.
        /// </summary>
        private string ListUrl { get { return ResolveUrl("~/Products/CRM/Deals.aspx"); } }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The title bar's create link always points to the empty form, whatever mode follows.
            SetTitleBar(CRMDealResource.AllDeals, ListUrl + "?action=manage", CRMDealResource.CreateDeal);
            var id = QueryId("id");
            var deal = id > 0 ? DealData.Get(id) : null;
            // Order matters: a missing deal wins over every mode, and action=manage opens the
            // create form without an id but the edit form with a known one.
            if (id > 0 && deal == null)
                Write(Message(CRMDealResource.DealNotFound));
            else if (Request.QueryString["action"] == "manage")
                ShowForm(deal);
            else if (deal != null)
                ShowCard(deal);
            else
                ShowList();
        }

        private void ShowList()
        {
            var milestoneId = QueryId("milestone");
            var filter = new StringBuilder("<div class=\"crm-filter\">").Append(Link(ListUrl, CRMDealResource.AllMilestones));
            // Keys are compared with the requested milestone as text, so the current milestone
            // shows in bold instead of as a link.
            foreach (var milestone in ListData.GetMilestones())
                filter.Append(" | ").Append(milestone.Key == milestoneId.ToString() ? "<b>" + Enc(milestone.Value) + "</b>" : Link(ListUrl + "?milestone=" + milestone.Key, milestone.Value));
            Write(filter.Append("</div>").ToString());
            // Each row holds ready HTML cells; the last argument is the text shown when no deal
            // matches.
            Write(Table(
                new[] { CRMDealResource.DealTitle, CRMDealResource.Contact, CRMDealResource.Amount, CRMDealResource.Milestone, CRMDealResource.ExpectedClose },
                DealData.GetList(milestoneId).Select(d => new[]
                {
                    Link(ListUrl + "?id=" + d.ID, d.Title), ContactLink(d), Enc(AmountText(d)), Enc(d.MilestoneTitle), Enc(d.ExpectedClose),
                }),
                CRMDealResource.NoDeals));
        }

        private string ContactLink(Deal deal)
        {
            // A deal without a contact gets an empty cell rather than a link.
            return deal.ContactID.HasValue ? Link(ResolveUrl("~/Products/CRM/Default.aspx?id=") + deal.ContactID, deal.ContactName) : "";
        }

        public static string AmountText(Deal deal)
        {
            var settings = Global.TenantSettings;
            // Two decimals in the invariant culture, e.g. 1234.5 in EUR gives "1,234.50 EUR".
            var text = deal.Amount.ToString("N2", CultureInfo.InvariantCulture) + " " + deal.Currency;
            // No conversion when the deal already uses the default currency, and a null conversion
            // result also leaves only the plain amount; otherwise the converted amount follows in
            // brackets with the default's abbreviation.
            var inDefault = deal.Currency == settings.DefaultCurrency ? null : SettingsData.ToDefaultCurrency(deal.Amount, deal.Currency, settings);
            return inDefault == null ? text : text + " (" + inDefault.Value.ToString("N2", CultureInfo.InvariantCulture) + " " + settings.DefaultCurrency + ")";
        }

        private void ShowCard(Deal deal)
        {
            // Deletion runs before anything renders and redirects to the list, so a removed deal's
            // card is never drawn.
            if (Posted("deleteDeal"))
            {
                DealData.Delete(deal.ID);
                Response.Redirect(ListUrl);
                return;
            }
            // Runs before the task list is added at the end of this method; a deal without a
            // contact passes 0.
            TaskTemplates.ApplyPosted(Request.Form, EntityType.Deal, deal.ID, deal.ContactID ?? 0);
            Title = Enc(deal.Title);
            // Each label is encoded in the loop, but each value goes in as ready HTML, so values
            // are encoded where they are built.
            var html = new StringBuilder("<div class=\"crm-card\"><h2>" + Enc(deal.Title) + "</h2><table class=\"crm-details\">");
            foreach (var detail in new[]
            {
                new[] { CRMDealResource.Contact, ContactLink(deal) },
                new[] { CRMDealResource.Amount, Enc(AmountText(deal)) },
                new[] { CRMDealResource.Milestone, Enc(deal.MilestoneTitle) },
                new[] { CRMDealResource.ExpectedClose, Enc(deal.ExpectedClose) },
                new[] { CRMDealResource.Responsible, Enc(CoreContext.GetUserName(deal.ResponsibleID)) },
            })
                html.AppendFormat("<tr><th>{0}</th><td>{1}</td></tr>", Enc(detail[0]), detail[1]);
            html.Append("</table><p>").Append(Link(ListUrl + "?action=manage&id=" + deal.ID, CRMCommonResource.Edit)).Append(" ")
                .Append(Submit("deleteDeal", CRMCommonResource.Delete, CRMDealResource.DeleteDealConfirm)).Append("</p>")
                .Append(CustomFields.RenderValues(EntityType.Deal, deal.ID)).Append(TaskTemplates.RenderOffer(EntityType.Deal)).Append("</div>");
            Write(html.ToString());
            // Passes the deal's ID with 0 for the contact.
            AddTaskList(EntityType.Deal, deal.ID, 0);
        }

        private void ShowForm(Deal deal)
        {
            // Stays null unless a posted save fails; then it is shown above the form.
            string message = null;
            if (Posted("saveDeal"))
            {
                int contactId, milestoneId;
                decimal amount;
                // An unknown currency falls back to the tenant default, unparsable contact or
                // milestone IDs become null, and an edit keeps the stored creator.
                var posted = new Deal
                {
                    ID = deal == null ? 0 : deal.ID, Title = Field("title"),
                    ContactID = int.TryParse(Field("contact"), out contactId) ? contactId : (int?)null,
                    Currency = CurrencyInfo.Get(Field("currency")) != null ? Field("currency") : Global.TenantSettings.DefaultCurrency,
                    MilestoneID = int.TryParse(Field("milestone"), out milestoneId) ? milestoneId : (int?)null,
                    ExpectedClose = Field("expectedClose"), ResponsibleID = Field("responsible"),
                    CreatedBy = deal == null ? CoreContext.CurrentUser.ID : deal.CreatedBy,
                };
                // Checks stop at the first failure; an empty amount counts as 0, and only the
                // invariant format parses, e.g. "1,234.50" passes but "1.234,50" fails.
                if (posted.Title == "")
                    message = CRMDealResource.EmptyTitle;
                else if (!decimal.TryParse(Field("amount") == "" ? "0" : Field("amount"), NumberStyles.Number, CultureInfo.InvariantCulture, out amount))
                    message = CRMDealResource.WrongAmount;
                else if ((message = CustomFields.Check(EntityType.Deal, Request.Form)) == null)
                {
                    posted.Amount = amount;
                    // The ID Save returns is used for the custom fields and for the redirect to
                    // the card.
                    var id = DealData.Save(posted);
                    CustomFields.Save(EntityType.Deal, id, Request.Form);
                    Response.Redirect(ListUrl + "?id=" + id);
                    return;
                }
                // On failure the form is redrawn from the posted deal, so input survives; its ID
                // is 0 when creating, which keeps the create heading and cancel link.
                deal = posted;
            }
            var currency = deal == null ? Global.TenantSettings.DefaultCurrency : deal.Currency;
            var html = new StringBuilder("<div class=\"crm-form\"><h2>" + Enc(deal == null || deal.ID == 0 ? CRMDealResource.CreateDeal : CRMDealResource.EditDeal) + "</h2>");
            if (message != null) html.Append(Message(message));
            html.Append(Row(CRMDealResource.DealTitle, TextBox("title", deal?.Title)));
            html.Append(Row(CRMDealResource.Contact, Select("contact",
                ContactData.GetList(0, "").Select(c => new KeyValuePair<string, string>(c.ID.ToString(), c.Name)), deal?.ContactID?.ToString(), "")));
            // After a failed save the raw posted amount is shown, since a parsed value may not
            // exist.
            html.Append(Row(CRMDealResource.Amount, TextBox("amount", message != null ? Field("amount") : deal == null ? "" : deal.Amount.ToString(CultureInfo.InvariantCulture)) + " " +
                Select("currency", CurrencyInfo.GetAll().Select(c => new KeyValuePair<string, string>(c.Abbreviation, c.Abbreviation + " - " + c.Title)), currency)));
            html.Append(Row(CRMDealResource.Milestone, Select("milestone", ListData.GetMilestones(), deal?.MilestoneID?.ToString())));
            html.Append(Row(CRMDealResource.ExpectedClose, TextBox("expectedClose", deal?.ExpectedClose, "date")));
            html.Append(CustomFields.RenderInputs(EntityType.Deal, deal?.ID ?? 0));
            html.Append(Row(CRMDealResource.Responsible, Select("responsible",
                CoreContext.Users.Select(u => new KeyValuePair<string, string>(u.ID, u.DisplayName)), deal == null ? CoreContext.CurrentUser.ID : deal.ResponsibleID)));
            // Cancel goes back to the card when editing and to the list when creating.
            html.Append("<p>").Append(Submit("saveDeal", CRMCommonResource.Save)).Append(" ")
                .Append(Link(deal == null || deal.ID == 0 ? ListUrl : ListUrl + "?id=" + deal.ID, CRMCommonResource.Cancel)).Append("</p></div>");
            Write(html.ToString());
        }
    }
}
