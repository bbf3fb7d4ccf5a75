using System.Configuration;
using System.Web.UI;
using EVBERA.Web.Studio.Controls.Common;

namespace EVBERA.Web.Files.Controls
{
    /// <summary>
    /// The Files desktop block of the start page: its welcome dialog (shown with ?first=1) points
    /// at the sign-in page, support and sales.
    /// </summary>
    public class Desktop : UserControl
    {
        protected Container desktopWelcomeDialog;

        protected string AuthLink
        {
            get { return "~/Auth.aspx"; }
        }

        /// <summary>The web.config settings the dialog names.</summary>
        protected static class Setting
        {
            public static string FeedbackAndSupportUrl
            {
                get { return ConfigurationManager.AppSettings["FeedbackAndSupportUrl"]; }
            }

            public static string SalesEmail
            {
                get { return ConfigurationManager.AppSettings["SalesEmail"]; }
            }
        }
    }
}
