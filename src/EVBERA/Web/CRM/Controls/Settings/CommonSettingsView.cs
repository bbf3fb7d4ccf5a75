using EVBERA.Web.CRM.Resources;

namespace EVBERA.Web.CRM.Controls.Settings
{
    /// <summary>The tenant-wide choices: change a company's persons' status and add its tags to them: ask, always or never.</summary>
    public class CommonSettingsView : SettingsViewBase
    {
        protected override string ViewName
        {
            get { return "common"; }
        }

        /// <summary>The options ask, always and never (values "", "true", "false"), the stored one selected.</summary>
        protected string ChoiceOptions(bool? value)
        {
            return string.Format("<option value=\"\"{0}>{1}</option><option value=\"true\"{2}>{3}</option><option value=\"false\"{4}>{5}</option>",
                value == null ? " selected=\"selected\"" : "", CRMSettingResource.ChoiceAsk,
                value == true ? " selected=\"selected\"" : "", CRMSettingResource.ChoiceAlways,
                value == false ? " selected=\"selected\"" : "", CRMSettingResource.ChoiceNever);
        }
    }
}
