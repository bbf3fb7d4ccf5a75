/*
 * Serves all four list-item settings sections with one view. The page sets CurrentTypeValue before
 * the view renders, and that value picks both the kind number sent to the settings script and the
 * resource strings shown with the list.
 */
using EVBERA.CRM.Core;
using EVBERA.Web.CRM.Resources;

namespace EVBERA.Web.CRM.Controls.Settings
{
    /// <summary>The items of one list: contact statuses or types, task or history categories.</summary>
    public class ListItemView : SettingsViewBase
    {
        public ListType CurrentTypeValue { get; set; }

        protected override string ViewName
        {
            get { return "list"; }
        }

        protected override int ViewKind
        {
            // The enum's numeric value becomes the kind passed to the script and to
            // SettingsData.ViewData, so CurrentTypeValue must be set before PreRender.
            get { return (int)CurrentTypeValue; }
        }

        protected string DescriptionText
        {
            get { return Text("DescriptionText_"); }
        }

        protected string DescriptionTextEditDelete
        {
            get { return Text("DescriptionTextEditDelete_"); }
        }

        protected string AddListButtonText
        {
            get { return Text("AddListButtonText_"); }
        }

        protected string EditText
        {
            get { return Text("EditText_"); }
        }

        protected string DeleteText
        {
            get { return Text("DeleteText_"); }
        }

        private string Text(string prefix)
        {
            // Looks up the prefix plus the enum member's name, e.g. "DeleteText_" with
            // TaskCategory gives "DeleteText_TaskCategory"; a missing key gives null.
            return CRMSettingResource.ResourceManager.GetString(prefix + CurrentTypeValue, CRMSettingResource.Culture);
        }
    }
}
