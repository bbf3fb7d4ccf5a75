namespace EVBERA.Web.CRM.Controls.Settings
{
    /// <summary>The custom fields of contacts and deals.</summary>
    public class CustomFieldsView : SettingsViewBase
    {
        protected override string ViewName
        {
            get { return "custom_field"; }
        }
    }
}
