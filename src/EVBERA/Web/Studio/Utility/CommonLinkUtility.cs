using System;
using System.Configuration;
using System.Web;

namespace EVBERA.Web.Studio.Utility
{
    public static class CommonLinkUtility
    {
        /// <summary>A ~/ path as an absolute path of this site; other paths stay as they are.</summary>
        public static string ToAbsolute(string virtualPath)
        {
            return VirtualPathUtility.ToAbsolute(virtualPath);
        }

        /// <summary>The path with the request's scheme and host in front.</summary>
        public static string GetFullAbsolutePath(string virtualPath)
        {
            if (Uri.IsWellFormedUriString(virtualPath, UriKind.Absolute)) return virtualPath;
            var url = HttpContext.Current.Request.Url;
            var path = virtualPath.StartsWith("~") ? ToAbsolute(virtualPath) : virtualPath;
            return url.GetLeftPart(UriPartial.Authority) + (path.StartsWith("/") ? path : "/" + path);
        }

        /// <summary>The url with its {0} placeholder, if any, filled with the language.</summary>
        public static string GetRegionalUrl(string url, string twoLetterLanguage)
        {
            return string.IsNullOrEmpty(url) ? string.Empty : url.Replace("{0}", twoLetterLanguage ?? string.Empty);
        }

        /// <summary>The help centre's base URL (setting HelpCenterUrl) without a trailing slash; empty when unset.</summary>
        public static string GetHelpLink(bool inCurrentCulture)
        {
            var url = ConfigurationManager.AppSettings["HelpCenterUrl"];
            return string.IsNullOrEmpty(url) ? string.Empty : url.TrimEnd('/');
        }
    }
}
