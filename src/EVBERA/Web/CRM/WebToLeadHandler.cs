using System;
using System.Globalization;
using System.Linq;
using System.Web;
using EVBERA.Core;
using EVBERA.CRM.Core;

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
            var now = DateTime.Now.ToString("yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture);
            object companyId = null;
            if (field("company") != "")
            {
                companyId = Db.Scalar("SELECT id FROM crm_contact WHERE is_company = 1 AND name = ?", field("company"))
                    ?? Db.Insert("INSERT INTO crm_contact (is_company, name, created, created_by) VALUES (1, ?, ?, '')", field("company"), now);
            }
            var contactId = Db.Insert("INSERT INTO crm_contact (is_company, name, company_id, email, phone, created, created_by) VALUES (0, ?, ?, ?, ?, ?, '')",
                field("name"), companyId, field("email"), field("phone"), now);
            foreach (var tag in (form.GetValues("tag") ?? new string[0]).Select(t => t.Trim()).Where(t => t != "").Distinct())
            {
                Db.Execute("INSERT OR IGNORE INTO crm_tag (entity_type, title) VALUES (?, ?)", (int)EntityType.Contact, tag);
                Db.Execute("INSERT OR IGNORE INTO crm_contact_tag (contact_id, tag_id) SELECT ?, id FROM crm_tag WHERE entity_type = ? AND title = ?",
                    contactId, (int)EntityType.Contact, tag);
            }
            if (field("returnUrl") != "")
                context.Response.Redirect(field("returnUrl"), false);
        }
    }
}
