// Stand-in sign-in page (web/Auth.aspx): lists the users of web.config; choosing one signs in
// with a forms-authentication cookie and returns to the page asked for; ?logout=1 signs out.
using System;
using System.Configuration;
using System.Web;
using System.Web.Configuration;
using System.Web.Security;
using System.Web.UI;

namespace EVBERA.Core
{
    public class SignInPage : Page
    {
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (Request["logout"] != null)
            {
                FormsAuthentication.SignOut();
                Response.Redirect(FormsAuthentication.LoginUrl, true);
                return;
            }
            var user = CoreContext.GetUser(Request["user"]);
            if (user == null) return;
            if (!string.IsNullOrEmpty(Request["ReturnUrl"]))
            {
                FormsAuthentication.RedirectFromLoginPage(user.ID, false);
                return;
            }
            // Mono's FormsAuthentication.DefaultUrl does not take web.config's defaultUrl.
            FormsAuthentication.SetAuthCookie(user.ID, false);
            var section = (AuthenticationSection)ConfigurationManager.GetSection("system.web/authentication");
            Response.Redirect(section.Forms.DefaultUrl, true);
        }

        protected override void Render(HtmlTextWriter writer)
        {
            writer.Write("<!DOCTYPE html>\n<html><head><title>Sign in</title><link rel=\"stylesheet\" href=\"");
            writer.Write(ResolveUrl("~/css/portal.css"));
            writer.Write("\" /></head><body><div class=\"signin\"><h1>Sign in</h1><ul id=\"users\">");
            var returnUrl = Request["ReturnUrl"];
            foreach (var user in CoreContext.Users)
            {
                var href = "Auth.aspx?user=" + HttpUtility.UrlEncode(user.ID)
                    + (string.IsNullOrEmpty(returnUrl) ? "" : "&ReturnUrl=" + HttpUtility.UrlEncode(returnUrl));
                writer.Write("<li><a href=\"{0}\">{1}</a> <span class=\"gray-text\">{2}</span></li>",
                    HttpUtility.HtmlAttributeEncode(href), HttpUtility.HtmlEncode(user.DisplayName), HttpUtility.HtmlEncode(user.Role));
            }
            writer.Write("</ul></div></body></html>");
        }
    }
}
