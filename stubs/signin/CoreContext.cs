// Stand-in for the portal's sign-in service and people directory: the users are the "user.ID"
// entries of web.config's appSettings ("Display Name|role|email", role admin, user or outsider;
// the email defaults to ID@localhost), and
// the signed-in one is the forms-authentication cookie's name.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Web;

namespace EVBERA.Core
{
    public class UserInfo
    {
        public string ID { get; set; }
        public string DisplayName { get; set; }
        public string Role { get; set; }
        public string Email { get; set; }

        public bool IsAdmin { get { return Role == "admin"; } }
        public bool IsOutsider { get { return Role == "outsider"; } }
    }

    /// <summary>
    /// The one place all code asks for the current user and for a user by id.
    /// </summary>
    public static class CoreContext
    {
        private const string Prefix = "user.";

        public static IEnumerable<UserInfo> Users
        {
            get
            {
                var settings = ConfigurationManager.AppSettings;
                return settings.AllKeys.Where(k => k.StartsWith(Prefix, StringComparison.Ordinal))
                    .Select(k => Parse(k.Substring(Prefix.Length), settings[k]));
            }
        }

        /// <summary>The signed-in user, or null.</summary>
        public static UserInfo CurrentUser
        {
            get
            {
                var context = HttpContext.Current;
                if (context == null || context.User == null || !context.User.Identity.IsAuthenticated) return null;
                return GetUser(context.User.Identity.Name);
            }
        }

        /// <summary>The user with that id, or null.</summary>
        public static UserInfo GetUser(string id)
        {
            if (string.IsNullOrEmpty(id)) return null;
            var value = ConfigurationManager.AppSettings[Prefix + id];
            return value == null ? null : Parse(id, value);
        }

        /// <summary>The user's name for display; an unknown id is shown as it is.</summary>
        public static string GetUserName(string id)
        {
            var user = GetUser(id);
            return user == null ? id : user.DisplayName;
        }

        private static UserInfo Parse(string id, string value)
        {
            var parts = value.Split('|');
            return new UserInfo
            {
                ID = id,
                DisplayName = parts[0],
                Role = parts.Length > 1 ? parts[1] : "user",
                Email = parts.Length > 2 ? parts[2] : id + "@localhost",
            };
        }
    }
}
