namespace EVBERA.Web.CRM.Controls.Settings
{
    /// <summary>The tags of contacts and deals.</summary>
    public class TagSettingsView : SettingsViewBase
    {
        protected override string ViewName
        {
            get { return "tag"; }
        }
    }
}
