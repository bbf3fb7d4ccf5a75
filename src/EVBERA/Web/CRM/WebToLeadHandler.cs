using System;
using System.Linq;
using System.Web;
using EVBERA.Core;
using EVBERA.Web.CRM.Classes;

namespace EVBERA.Web.CRM
{
    /// <summary>
    /// The web-to-lead handler (~/Products/CRM/WebToLead.ashx, open to everyone): creates a person
    /// contact from a posted web-to-lead form (name, email, phone, company, tag fields) and
    /// redirects to its returnUrl. A form without a name gets 400.
    /// </summary>
    public class WebToLeadHandler : IHttpHandler
    {
        public bool IsReusable
        {
            get { return true; }
        }

        public void ProcessRequest(HttpContext context)
        {
            var form = context.Request.Form;
            Func<string, string> field = name => (form[name] ?? "").Trim();
            if (context.Request.HttpMethod != "POST" || field("name") == "")
            {
                context.Response.StatusCode = 400;
                return;
            }
            int? companyId = null;
            if (field("company") != "")
            {
                var company = Db.Scalar("SELECT id FROM crm_contact WHERE is_company = 1 AND name = ?", field("company"));
                companyId = company != null ? Convert.ToInt32(company) : ContactData.Save(new Contact { IsCompany = true, Name = field("company"), CreatedBy = "" });
            }
            var contactId = ContactData.Save(new Contact
            {
                Name = field("name"), CompanyID = companyId, Email = field("email"), Phone = field("phone"), CreatedBy = "",
            });
            foreach (var tag in (form.GetValues("tag") ?? new string[0]).Select(t => t.Trim()).Where(t => t != "").Distinct())
                ContactData.AddTag(contactId, tag);
            if (field("returnUrl") != "")
                context.Response.Redirect(field("returnUrl"), false);
        }
    }
}
