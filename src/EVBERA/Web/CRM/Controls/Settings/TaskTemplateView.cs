namespace EVBERA.Web.CRM.Controls.Settings
{
    /// <summary>Task templates for contacts or deals.</summary>
    public class TaskTemplateView : SettingsViewBase
    {
        protected override string ViewName
        {
            get { return "task_template"; }
        }
    }
}
