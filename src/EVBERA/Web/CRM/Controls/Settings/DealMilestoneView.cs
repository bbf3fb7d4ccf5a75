/*
 * Names the deal milestone view "deal_milestone", the key the base class publishes its data under.
 */
namespace EVBERA.Web.CRM.Controls.Settings
{
    /// <summary>The deal milestones, in order.</summary>
    public class DealMilestoneView : SettingsViewBase
    {
        protected override string ViewName
        {
            get { return "deal_milestone"; }
        }
    }
}
