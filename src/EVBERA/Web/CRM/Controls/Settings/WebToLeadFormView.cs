namespace EVBERA.Web.CRM.Controls.Settings
{
    /// <summary>The web-to-lead form's code: the contact fields and tags it gives and the return URL.</summary>
    public class WebToLeadFormView : SettingsViewBase
    {
        protected override string ViewName
        {
            get { return "web_to_lead"; }
        }
    }
}
