/*
 * Shows the stored calls as an HTML table under the CRM title bar, filtered by the contact query
 * parameter. Also holds the text helpers for call direction and duration that the table cells use.
 */
using System;
using System.Linq;
using EVBERA.Web.CRM.Classes;
using EVBERA.Web.CRM.Resources;

namespace EVBERA.Web.CRM
{
    /// <summary>
    /// Calls (Calls.aspx): the calls the telephony service reported, newest first; ?contact=ID keeps
    /// one contact's calls.
    /// </summary>
    public class Calls : CRMBasePage
    {
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            SetTitleBar(CRMCallResource.AllCalls, null, null);
            // A missing or non-numeric contact parameter gives 0 through QueryId, and GetList
            // reads 0 as every contact. A call with no matched contact gets an empty cell instead
            // of a link.
            Write(Table(
                new[] { CRMCallResource.Date, CRMCallResource.Number, CRMCallResource.Contact, CRMCallResource.Direction, CRMCallResource.Duration, CRMCallResource.Result },
                CallData.GetList(QueryId("contact")).Select(c => new[]
                {
                    Enc(c.Date), Enc(c.Number), c.ContactID.HasValue ? Link(ResolveUrl("~/Products/CRM/Default.aspx?id=") + c.ContactID, c.ContactName) : "",
                    Enc(DirectionText(c.Direction)), Enc(DurationText(c.Duration)), Enc(c.Answered ? CRMCallResource.Answered : CRMCallResource.Missed),
                }),
                CRMCallResource.NoCalls));
        }

        public static string DirectionText(string direction)
        {
            // Any value other than exactly "out", including null, shows as incoming.
            return direction == "out" ? CRMCallResource.Outgoing : CRMCallResource.Incoming;
        }

        public static string DurationText(int seconds)
        {
            // Hours are not padded, so 3725 seconds gives 1:02:05. The format has no day part, so
            // 90000 seconds (25 hours) shows as 1:00:00.
            return TimeSpan.FromSeconds(seconds).ToString(@"h\:mm\:ss");
        }
    }
}
