using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net.Configuration;
using System.Net.Mail;
using System.Web;
using System.Web.UI.WebControls;
using EVBERA.Core;
using EVBERA.Web.Community.Resources;

namespace EVBERA.Web.Community.Product
{
    /// <summary>
    /// Who follows which object (an id such as "forum/topic/12"): the follow/unfollow link of a
    /// page's SubscribeLinkBlock, and the mail notice to the followers when the object gets new
    /// content.
    /// </summary>
    public static class Subscriptions
    {
        private const string ToggleParameter = "follow";

        public static bool IsFollowing(string userId, string objectId)
        {
            return Db.Scalar("SELECT 1 FROM subscriptions WHERE user_id = ? AND object_id = ?", userId, objectId) != null;
        }

        public static void SetFollowing(string userId, string objectId, bool follow)
        {
            if (follow)
                Db.Execute("INSERT OR IGNORE INTO subscriptions (user_id, object_id) VALUES (?, ?)", userId, objectId);
            else
                Db.Execute("DELETE FROM subscriptions WHERE user_id = ? AND object_id = ?", userId, objectId);
        }

        public static List<string> Followers(string objectId)
        {
            return Db.Query("SELECT user_id FROM subscriptions WHERE object_id = ? ORDER BY user_id", r => r.GetString(0), objectId);
        }

        /// <summary>
        /// Writes the current user's follow or unfollow link into the literal. The link is a GET
        /// back to the same page with ?follow=OBJECT; that request toggles the following and
        /// returns to the page without the parameter.
        /// </summary>
        public static void RenderLink(Literal literal, string objectId)
        {
            var context = HttpContext.Current;
            var user = CoreContext.CurrentUser;
            if (user == null || user.IsOutsider) return;
            var query = HttpUtility.ParseQueryString(context.Request.Url.Query);
            if (query[ToggleParameter] == objectId)
            {
                SetFollowing(user.ID, objectId, !IsFollowing(user.ID, objectId));
                query.Remove(ToggleParameter);
                context.Response.Redirect(context.Request.Path + (query.Count > 0 ? "?" + query : ""), true);
                return;
            }
            query[ToggleParameter] = objectId;
            var following = IsFollowing(user.ID, objectId);
            literal.Text = string.Format("<a class=\"follow-link{0}\" href=\"{1}\">{2}</a>",
                following ? " following" : "", HttpUtility.HtmlAttributeEncode(context.Request.Path + "?" + query),
                HttpUtility.HtmlEncode(following ? CommunityResource.Unfollow : CommunityResource.Follow));
        }

        /// <summary>
        /// Mails a notice to the object's followers, the author of the change excepted; returns
        /// how many were sent. The url may be a ~/ path.
        /// </summary>
        public static int Notify(string objectId, string authorId, string subject, string text, string url)
        {
            var recipients = Followers(objectId).Where(id => id != authorId).Select(CoreContext.GetUser).Where(u => u != null).ToList();
            if (recipients.Count == 0) return 0;
            var link = url.StartsWith("~") ? VirtualPathUtility.ToAbsolute(url) : url;
            if (HttpContext.Current != null) link = HttpContext.Current.Request.Url.GetLeftPart(UriPartial.Authority) + link;
            var folder = Path.Combine(Db.DataFolder, ConfigurationManager.AppSettings["MailPickupFolder"] ?? "mail");
            Directory.CreateDirectory(folder);
            // Mono's SmtpClient does not take the delivery method from web.config by itself.
            var smtp = (SmtpSection)ConfigurationManager.GetSection("system.net/mailSettings/smtp");
            using (var client = new SmtpClient { DeliveryMethod = smtp.DeliveryMethod, PickupDirectoryLocation = folder })
            {
                foreach (var user in recipients)
                {
                    var body = string.Format(CommunityResource.NoticeBody, CoreContext.GetUserName(authorId), text, link);
                    using (var message = new MailMessage(ConfigurationManager.AppSettings["MailFrom"] ?? "portal@localhost", user.Email, subject, body))
                        client.Send(message);
                }
            }
            return recipients.Count;
        }
    }
}
