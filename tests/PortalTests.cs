/*
 * Drives sign-in and layout checks through Site sessions. Each test starts a fresh cookie session,
 * and the user and ReturnUrl query of Auth.aspx decide where the browser lands.
 */
using System.Net;
using Xunit;

namespace EVBERA.Web.Tests
{
    public class PortalTests
    {
        [Fact]
        public void UnsignedRequestLandsOnSignInPageAndSignInReturnsToIt()
        {
            var site = new Site();
            var html = site.Get("/Products/CRM/Help.aspx");
            // Site follows redirects, so Url is the final address. An unsigned request ends on
            // Auth.aspx, which still lists Uli User.
            Assert.EndsWith("/Auth.aspx", site.Url.AbsolutePath);
            Assert.Contains("Uli User", html);

            // ReturnUrl is the escaped /Products/CRM/Help.aspx, so signing in as uli redirects
            // back there.
            html = site.Get("/Auth.aspx?user=uli&ReturnUrl=%2fProducts%2fCRM%2fHelp.aspx");
            Assert.Equal("/Products/CRM/Help.aspx", site.Url.AbsolutePath);
            Assert.Contains("Uli User", html);

            // Without ReturnUrl, sign-in lands on the forum default page.
            site.Get("/Auth.aspx?user=uli");
            Assert.Equal("/Products/Community/Modules/Forum/Default.aspx", site.Url.AbsolutePath);

            // After logout=1 the same session is unsigned again, so the help page sends it back to
            // Auth.aspx.
            site.Get("/Auth.aspx?logout=1");
            site.Get("/Products/CRM/Help.aspx");
            Assert.EndsWith("/Auth.aspx", site.Url.AbsolutePath);
        }

        [Fact]
        public void UnknownUserIsNotSignedIn()
        {
            var site = new Site();
            // An unknown user stays on Auth.aspx even with a ReturnUrl.
            site.Get("/Auth.aspx?user=nobody&ReturnUrl=%2fProducts%2fCRM%2fHelp.aspx");
            Assert.EndsWith("/Auth.aspx", site.Url.AbsolutePath);
        }

        [Fact]
        public void CrmHelpPageShowsHelpInsideCrmLayout()
        {
            var site = new Site("anna");
            var html = site.Get("/Products/CRM/Help.aspx");
            Assert.Equal(HttpStatusCode.OK, site.Status);
            Assert.Contains("id=\"signOut\"", html);
            Assert.Contains("Anna Admin", html);
            Assert.Contains("<li class=\"menu-item active\"><a href=\"/Products/CRM/Help.aspx\">Help</a></li>", html);
            Assert.Contains("<h2>Deals</h2>", html);
            Assert.Contains("class=\"container\"", html);
        }
    }
}
